/*
 * Shows help when a control raises a help request. HilfeEventHandler starts at the sender, climbs
 * its parents and shows the first non-empty text found for a HelpID. It climbs past a control only
 * if that control was registered with HinzufuegenHilfefallback. EmbeddedHilfeAbrufen joins the
 * texts of several IDs into one string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalmeVio.Common.Enumerations;
using GalmeVio.Framework.GUI.Steuerelemente;
using GalmeVio.Framework.Uebersetzungen;

namespace GalmeVio.Framework.Dokumentation.Hilfe
{
    /// <summary>
    /// Hilfe des Programms: die Hilfetexte stehen unter ihrer ID in den Texten. F1 auf einem
    /// Steuerelement zeigt den Text seiner HelpID, sonst den des nächsten Elternelements, das eine hat.
    /// </summary>
    public class NcHilfe
    {
        private readonly List<Control> mHilfefallback = new List<Control>();

        public void HinzufuegenHilfefallback(Control pControl)
        {
            mHilfefallback.Add(pControl);
        }

        public void HilfeEventHandler(object sender, HelpEventArgs hlpevent)
        {
            for (Control control = sender as Control; control != null; control = control.Parent)
            {
                NiHelpControl hilfe = control as NiHelpControl;
                string text = hilfe == null || string.IsNullOrEmpty(hilfe.HelpID) ? null : Texte.Text(hilfe.HelpID);
                if (!string.IsNullOrEmpty(text))
                {
                    MessageBox.Show(control.FindForm(), text, Texte.Text("Hilfe") ?? "Hilfe");
                    hlpevent.Handled = true;
                    return;
                }
                // An unregistered control without help text ends the search. So F1 on an
                // unregistered button without text shows nothing, even if its form has help.
                if (!mHilfefallback.Contains(control))
                {
                    return;
                }
            }
        }

        public string EmbeddedHilfeAbrufen(string[] pIds, NeEmbeddedHilfeAusgabeFormate pFormat)
        {
            // Null IDs give an empty string, and IDs whose text is null or empty are left out.
            return string.Join(Environment.NewLine, (pIds ?? new string[0]).Select(id => Texte.Text(id)).Where(t => !string.IsNullOrEmpty(t)));
        }
    }
}
