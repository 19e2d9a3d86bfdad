/*
 * Builds and shows a modal message on the fly: an optional icon beside the text, one check box per
 * option definition, and either an OK button or Nein and Ja buttons. The button handlers write
 * into the result object while the dialog runs. The check box states are read after ShowDialog
 * returns but before the form is disposed. The short overload shows it without an owner and with
 * Button1 as the Enter button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalmeVio.Common.Framework.GUI.Steuerelemente.CustomDialog;

namespace GalmeVio.Framework.GUI.Steuerelemente.CustomDialog
{
    /// <summary>
    /// ControlId becomes the check box Name and so the key under which its state appears in
    /// Optionen.
    /// </summary>
    public class NcControlDefinition : NiControlDefinition
    {
        public string ControlId { get; set; }
        public string ControlText { get; set; }
    }

    /// <summary>
    /// Meldung mit Symbol, frei wählbaren Knöpfen und Optionen als Checkboxen.
    /// </summary>
    public class NcCustomDialog
    {
        private readonly string mTitel;
        private readonly string mText;

        public NcCustomDialog(string pTitel, string pText)
        {
            mTitel = pTitel;
            mText = pText;
        }

        public NiDialogResult ShowCustomDialog(List<NiControlDefinition> pOptionen, CustomDialogButtons pButtons, MessageBoxIcon pIcon)
        {
            return ShowCustomDialog(null, pOptionen, pButtons, pIcon, CustomDialogDefaultButton.Button1);
        }

        /// <summary>
        /// Zeigt den Dialog über pOwner; pStandardButton ist der Knopf, den Enter auslöst.
        /// </summary>
        public NiDialogResult ShowCustomDialog(IWin32Window pOwner, List<NiControlDefinition> pOptionen, CustomDialogButtons pButtons, MessageBoxIcon pIcon, CustomDialogDefaultButton pStandardButton)
        {
            NcDialogResult ergebnis = new NcDialogResult();
            using (Form dialog = new Form())
            {
                dialog.Text = mTitel;
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterScreen;
                dialog.MinimizeBox = dialog.MaximizeBox = false;
                dialog.AutoSize = true;
                dialog.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                FlowLayoutPanel inhalt = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
                // A width limit of 400 with height 0 wraps the text at 400 pixels without capping
                // the height. The left padding of 40 leaves room for the icon drawn at top left,
                // and the minimum height of 36 keeps a one-line text from cutting the icon off.
                inhalt.Controls.Add(new Label { Text = mText, AutoSize = true, MaximumSize = new Size(400, 0), Image = SymbolErmitteln(pIcon), ImageAlign = ContentAlignment.TopLeft, Padding = new Padding(pIcon == MessageBoxIcon.None ? 0 : 40, 0, 0, 0), MinimumSize = new Size(0, 36) });
                List<CheckBox> optionen = new List<CheckBox>();
                // A null option list is treated as empty, giving a dialog without check boxes.
                foreach (NiControlDefinition option in pOptionen ?? new List<NiControlDefinition>())
                {
                    CheckBox ckx = new CheckBox { Name = option.ControlId, Text = option.ControlText, AutoSize = true };
                    optionen.Add(ckx);
                    inhalt.Controls.Add(ckx);
                }
                FlowLayoutPanel knoepfe = new FlowLayoutPanel { AutoSize = true };
                // Any value other than OK gives two buttons, Nein first and Ja second.
                CustomDialogResult[] ergebnisse = pButtons == CustomDialogButtons.OK
                    ? new[] { CustomDialogResult.OK } : new[] { CustomDialogResult.No, CustomDialogResult.Yes };
                foreach (CustomDialogResult knopfErgebnis in ergebnisse)
                {
                    Button knopf = new Button { Text = knopfErgebnis == CustomDialogResult.No ? "Nein" : knopfErgebnis == CustomDialogResult.Yes ? "Ja" : "OK" };
                    CustomDialogResult wert = knopfErgebnis;
                    knopf.Click += (s, e) => { ergebnis.ButtonClicked = wert; dialog.Close(); };
                    knoepfe.Controls.Add(knopf);
                    // The button whose position counted from one equals the enum's number plus one
                    // becomes AcceptButton. For example, 0 picks the first button and 1 the
                    // second. A number beyond the button count sets none.
                    if (knoepfe.Controls.Count == (int)pStandardButton + 1)
                        dialog.AcceptButton = knopf;
                }
                inhalt.Controls.Add(knoepfe);
                dialog.Controls.Add(inhalt);
                // Closing by the title bar runs no button handler, so ButtonClicked keeps its
                // initial value.
                dialog.ShowDialog(pOwner);
                foreach (CheckBox ckx in optionen)
                {
                    // The indexer overwrites, so options with the same ControlId keep the state of
                    // the last box.
                    ergebnis.Optionen[ckx.Name] = ckx.Checked;
                }
            }
            return ergebnis;
        }

        /// <summary>
        /// The aliases of these four values (Hand, Stop, Warning, Asterisk) share their numbers and
        /// map the same way; None and any other value give no image.
        /// </summary>
        private static Image SymbolErmitteln(MessageBoxIcon pIcon)
        {
            switch (pIcon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error.ToBitmap();
                case MessageBoxIcon.Exclamation: return SystemIcons.Exclamation.ToBitmap();
                case MessageBoxIcon.Question: return SystemIcons.Question.ToBitmap();
                case MessageBoxIcon.Information: return SystemIcons.Information.ToBitmap();
                default: return null;
            }
        }

    }

    public class NcDialogResult : NiDialogResult
    {
        public CustomDialogResult ButtonClicked { get; set; }
        public bool OhneAuswahlGeschlossen { get { return ButtonClicked == CustomDialogResult.None; } }
        public Dictionary<string, bool> Optionen { get; private set; }

        public NcDialogResult()
        {
            Optionen = new Dictionary<string, bool>();
        }
    }
}
