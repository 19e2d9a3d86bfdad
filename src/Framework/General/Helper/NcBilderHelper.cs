using System.Drawing;
using System.Windows.Forms;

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
    }
}
