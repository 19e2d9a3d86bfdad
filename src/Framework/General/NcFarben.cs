using System.Drawing;

namespace GalmeVio.Framework.General
{
    /// <summary>
    /// Die Farben, mit denen Listen und Tabellen Auswahl, Warnungen und Fehler zeigen.
    /// </summary>
    public static class NcFarben
    {
        public static readonly Color Selektiert = Color.FromArgb(181, 207, 112);
        public static readonly Color Warnung = Color.FromArgb(255, 230, 160);
        public static readonly Color WarnungSelektiert = Color.FromArgb(242, 148, 0);
        public static readonly Color Fehler = Color.FromArgb(255, 190, 190);
        public static readonly Color FehlerSelektiert = Color.FromArgb(220, 80, 80);
    }
}
