using System.Text;

namespace GalmeVio.Framework.General.Helper
{
    public static class NcTextHelper
    {
        /// <summary>
        /// Breaks the text at spaces into lines of at most pZeilenlaenge characters; a single
        /// longer word stands on its own line. Existing line breaks are kept.
        /// </summary>
        public static string WordWrap(string pText, int pZeilenlaenge)
        {
            if (string.IsNullOrEmpty(pText))
                return pText;
            StringBuilder xErgebnis = new StringBuilder();
            foreach (string xAbsatz in pText.Replace("\r\n", "\n").Split('\n'))
            {
                if (xErgebnis.Length > 0)
                    xErgebnis.Append("\r\n");
                int xZeile = 0;
                foreach (string xWort in xAbsatz.Split(' '))
                {
                    if (xZeile > 0 && xZeile + 1 + xWort.Length > pZeilenlaenge)
                    {
                        xErgebnis.Append("\r\n");
                        xZeile = 0;
                    }
                    else if (xZeile > 0)
                    {
                        xErgebnis.Append(' ');
                        xZeile++;
                    }
                    xErgebnis.Append(xWort);
                    xZeile += xWort.Length;
                }
            }
            return xErgebnis.ToString();
        }

        /// <summary>
        /// Kürzt pText auf pMaximaleLaenge Zeichen. pAuslassungszeichen hängt an einen gekürzten Text
        /// "..." an (innerhalb der Länge), pNullAlsLeer gibt für null einen leeren Text zurück.
        /// </summary>
        public static string TextlaengeBegrenzen(string pText, int pMaximaleLaenge, bool pAuslassungszeichen, bool pNullAlsLeer)
        {
            if (pText == null)
                return pNullAlsLeer ? string.Empty : null;
            if (pText.Length <= pMaximaleLaenge)
                return pText;
            if (pAuslassungszeichen && pMaximaleLaenge > 3)
                return pText.Substring(0, pMaximaleLaenge - 3) + "...";
            return pText.Substring(0, pMaximaleLaenge);
        }
    }
}
