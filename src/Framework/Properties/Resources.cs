/*
 * The program's images. They are drawn once on first use: the help icon is a green circle with a
 * question mark, the numbered help icons carry their number, the warning icon is a yellow
 * triangle with an exclamation mark. The tool bar icons of the data view (filter on and off,
 * configure, select all and none, assign and unassign) are circles with a letter or sign.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GalmeVio.Framework.Properties
{
    /// <summary>
    /// Each property keeps its bitmap in a static field and calls Symbol only while that field is
    /// still null; the first read draws the image and every later read returns the same Bitmap
    /// instance, which all callers share and so do not own.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap mHilfeButton;
        /// <summary>
        /// Indexed directly by help number, so slots 1 to 20 are used and slot 0 stays empty; the
        /// length of 21 is what makes index 20 valid.
        /// </summary>
        private static readonly Bitmap[] mHilfeNummern = new Bitmap[21];
        private static Bitmap mLogWarn;
        private static Bitmap mFilterEin;
        private static Bitmap mFilterAus;
        private static Bitmap mKonfigurieren;
        private static Bitmap mAlleBalken;
        private static Bitmap mKeineBalken;
        private static Bitmap mZuordnen;
        private static Bitmap mZuordnungAufheben;

        internal static Bitmap HilfeButton_16x16 { get { return mHilfeButton ?? (mHilfeButton = Symbol("?", 16, Color.FromArgb(120, 160, 40), false)); } }
        internal static Bitmap Log_Warn_24x24 { get { return mLogWarn ?? (mLogWarn = Symbol("!", 24, Color.Gold, true)); } }
        internal static Bitmap F_ein_24x24 { get { return mFilterEin ?? (mFilterEin = Symbol("F", 24, Color.FromArgb(120, 160, 40), false)); } }
        internal static Bitmap F_aus_24x24 { get { return mFilterAus ?? (mFilterAus = Symbol("F", 24, Color.Gray, false)); } }
        internal static Bitmap Konf_24x24 { get { return mKonfigurieren ?? (mKonfigurieren = Symbol("K", 24, Color.FromArgb(40, 90, 160), false)); } }
        internal static Bitmap Alle_Balken_22x22 { get { return mAlleBalken ?? (mAlleBalken = Symbol("+", 22, Color.FromArgb(120, 160, 40), false)); } }
        internal static Bitmap Keine_Balken_22x22 { get { return mKeineBalken ?? (mKeineBalken = Symbol("-", 22, Color.Gray, false)); } }
        internal static Bitmap Buch_z_16x16 { get { return mZuordnen ?? (mZuordnen = Symbol(">", 16, Color.FromArgb(120, 160, 40), false)); } }
        internal static Bitmap Z_auf_16x16 { get { return mZuordnungAufheben ?? (mZuordnungAufheben = Symbol("<", 16, Color.Gray, false)); } }
        /// <summary>
        /// All twenty numbered icons go through HilfeNummer and share one cache array instead of a
        /// field each.
        /// </summary>
        internal static Bitmap Hilfe1_16x16 { get { return HilfeNummer(1); } }
        internal static Bitmap Hilfe2_16x16 { get { return HilfeNummer(2); } }
        internal static Bitmap Hilfe3_16x16 { get { return HilfeNummer(3); } }
        internal static Bitmap Hilfe4_16x16 { get { return HilfeNummer(4); } }
        internal static Bitmap Hilfe5_16x16 { get { return HilfeNummer(5); } }
        internal static Bitmap Hilfe6_16x16 { get { return HilfeNummer(6); } }
        internal static Bitmap Hilfe7_16x16 { get { return HilfeNummer(7); } }
        internal static Bitmap Hilfe8_16x16 { get { return HilfeNummer(8); } }
        internal static Bitmap Hilfe9_16x16 { get { return HilfeNummer(9); } }
        internal static Bitmap Hilfe10_16x16 { get { return HilfeNummer(10); } }
        internal static Bitmap Hilfe11_16x16 { get { return HilfeNummer(11); } }
        internal static Bitmap Hilfe12_16x16 { get { return HilfeNummer(12); } }
        internal static Bitmap Hilfe13_16x16 { get { return HilfeNummer(13); } }
        internal static Bitmap Hilfe14_16x16 { get { return HilfeNummer(14); } }
        internal static Bitmap Hilfe15_16x16 { get { return HilfeNummer(15); } }
        internal static Bitmap Hilfe16_16x16 { get { return HilfeNummer(16); } }
        internal static Bitmap Hilfe17_16x16 { get { return HilfeNummer(17); } }
        internal static Bitmap Hilfe18_16x16 { get { return HilfeNummer(18); } }
        internal static Bitmap Hilfe19_16x16 { get { return HilfeNummer(19); } }
        internal static Bitmap Hilfe20_16x16 { get { return HilfeNummer(20); } }

        /// <summary>
        /// A number outside 0 to 20 throws IndexOutOfRangeException at the array access; 0 itself
        /// would draw and cache a "0" icon, though no property asks for it.
        /// </summary>
        private static Bitmap HilfeNummer(int pNummer)
        {
            return mHilfeNummern[pNummer] ?? (mHilfeNummern[pNummer] = Symbol(pNummer.ToString(), 16, Color.FromArgb(40, 90, 160), false));
        }

        /// <summary>
        /// Draws pText centred on a filled shape of pGroesse by pGroesse pixels, a triangle when
        /// pDreieck is set and a circle otherwise; the new Bitmap starts fully transparent, so
        /// pixels outside the shape stay transparent.
        /// </summary>
        private static Bitmap Symbol(string pText, int pGroesse, Color pFarbe, bool pDreieck)
        {
            Bitmap xBild = new Bitmap(pGroesse, pGroesse);
            using (Graphics xGrafik = Graphics.FromImage(xBild))
            using (Brush xFarbe = new SolidBrush(pFarbe))
            using (Font xSchrift = new Font(FontFamily.GenericSansSerif, pGroesse * (pText.Length > 1 ? 0.4f : 0.55f), FontStyle.Bold, GraphicsUnit.Pixel))
            using (StringFormat xFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                xGrafik.SmoothingMode = SmoothingMode.AntiAlias;
                // For pGroesse 24 the triangle corners are (12,0), (23,23) and (0,23): apex
                // centred on the top row, base on the last pixel row; the circle's bounding box
                // likewise ends at pGroesse - 1.
                if (pDreieck)
                    xGrafik.FillPolygon(xFarbe, new[] { new Point(pGroesse / 2, 0), new Point(pGroesse - 1, pGroesse - 1), new Point(0, pGroesse - 1) });
                else
                    xGrafik.FillEllipse(xFarbe, 0, 0, pGroesse - 1, pGroesse - 1);
                // Black text on the triangle, white on the circles; the StringFormat centres the
                // text both ways inside a layout rectangle shifted one pixel down.
                xGrafik.DrawString(pText, xSchrift, pDreieck ? Brushes.Black : Brushes.White, new RectangleF(0, 1, pGroesse, pGroesse), xFormat);
            }
            // The using block disposes only the drawing tools; the bitmap is returned undisposed,
            // since the calling property keeps it in its cache.
            return xBild;
        }
    }
}
