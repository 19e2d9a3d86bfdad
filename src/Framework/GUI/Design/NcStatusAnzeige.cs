/*
 * Status display at the foot of the main window: a title, a text and an Abbrechen button that
 * raises VorgangAbbrechenEvent. It is hidden until Anzeigen; calls from other threads are passed
 * to the window's thread.
 */
using System;
using System.Windows.Forms;
using GalmeVio.Framework.GUI.Steuerelemente;

namespace GalmeVio.Framework.GUI.Design
{
    public class NcStatusAnzeige : NcPanel, NiStatusAnzeige
    {
        private readonly NcLabel mTitel = new NcLabel { Dock = DockStyle.Top, Font = new System.Drawing.Font(Control.DefaultFont, System.Drawing.FontStyle.Bold) };
        private readonly NcLabel mText = new NcLabel { Dock = DockStyle.Fill };
        private readonly NcButton mAbbrechen = new NcButton { Dock = DockStyle.Right, Text = "Abbrechen" };

        public event Action VorgangAbbrechenEvent;

        public NcStatusAnzeige()
        {
            Dock = DockStyle.Bottom;
            Height = 44;
            Visible = false;
            Controls.Add(mText);
            Controls.Add(mAbbrechen);
            Controls.Add(mTitel);
            mAbbrechen.Click += (sender, e) => VorgangAbbrechenEvent?.Invoke();
        }

        public string TitelText
        {
            get { return mTitel.Text; }
            set { Ausfuehren(() => mTitel.Text = value); }
        }

        public string StatusText
        {
            get { return mText.Text; }
            set { Ausfuehren(() => mText.Text = value); }
        }

        public void Anzeigen(string pTitel, string pText)
        {
            Ausfuehren(() => { mTitel.Text = pTitel; mText.Text = pText; Visible = true; });
        }

        public void Schliessen()
        {
            Ausfuehren(() => Visible = false);
        }

        private void Ausfuehren(MethodInvoker pAktion)
        {
            if (InvokeRequired)
                Invoke(pAktion);
            else
                pAktion();
        }
    }
}
