using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalmeVio.Common.TOs;

namespace GalmeVio.Framework.General.Helper
{
    /// <summary>
    /// Hilfsmethoden für Bilder.
    /// </summary>
    public static class NcBilderHelper
    {
        /// <summary>
        /// Zeichnet das Control in seiner aktuellen Größe in ein Bild.
        /// </summary>
        public static Image ControlToImage(Control pControl)
        {
            Bitmap bild = new Bitmap(pControl.Width, pControl.Height);
            pControl.DrawToBitmap(bild, new Rectangle(Point.Empty, pControl.Size));
            return bild;
        }

        /// <summary>
        /// Das Bild und die weiteren Bilder eines Artikels in einer Liste, ohne leere Einträge; ohne
        /// Artikel ist sie leer.
        /// </summary>
        public static List<NiToBild> BilderListeErmitteln(NiToArtikel pArtikel)
        {
            List<NiToBild> bilder = new List<NiToBild>();
            if (pArtikel == null)
                return bilder;
            if (pArtikel.Bild != null)
                bilder.Add(pArtikel.Bild);
            if (pArtikel.Bilder != null)
                bilder.AddRange(pArtikel.Bilder.FindAll(b => b != null));
            return bilder;
        }
    }
}
