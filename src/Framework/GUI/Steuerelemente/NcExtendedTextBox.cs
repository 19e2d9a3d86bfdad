using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    /// <summary>
    /// Art der Eingabe, die eine NcExtendedTextBox annimmt.
    /// </summary>
    public enum NeTextBoxTyp
    {
        Text,
        Integer,
        Dezimal,
    }

    /// <summary>
    /// Textbox, die je nach TextBoxTyp nur Ziffern, ein Minus (wenn negative Zahlen erlaubt sind)
    /// und bei Dezimalzahlen ein Komma annimmt.
    /// </summary>
    public class NcExtendedTextBox : NcTextBox
    {
        [Browsable(true), Category("GalmeVio"), DefaultValue(NeTextBoxTyp.Text)]
        public NeTextBoxTyp TextBoxTyp { get; set; }

        [Browsable(true), Category("GalmeVio"), DefaultValue(0)]
        public int Nachkommastellen { get; set; }

        [Browsable(true), Category("GalmeVio"), DefaultValue(true)]
        public bool NegativeZahlenErlaubt { get; set; } = true;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (TextBoxTyp == NeTextBoxTyp.Text || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
                return;
            string komma = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            bool minusErlaubt = e.KeyChar == '-' && NegativeZahlenErlaubt && SelectionStart == 0 && !Text.Contains("-");
            bool kommaErlaubt = TextBoxTyp == NeTextBoxTyp.Dezimal && Nachkommastellen > 0 && e.KeyChar.ToString() == komma && !Text.Contains(komma);
            e.Handled = !(minusErlaubt || kommaErlaubt);
        }
    }
}
