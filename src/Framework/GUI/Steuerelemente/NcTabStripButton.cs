using System.Windows.Forms;
using GalmeVio.Framework.Filter.Plausibilitaet;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    /// <summary>
    /// Reiter eines <see cref="NcTabStrip"/>; ein Klick wählt ihn aus, bevor das Click-Ereignis kommt.
    /// </summary>
    public class NcTabStripButton : ToolStripButton
    {
        public NePlausibel Plausibel { get; set; }

        public NcTabStripButton(string pText)
            : base(pText)
        {
        }

        protected override void OnClick(System.EventArgs e)
        {
            if (this.Owner is NcTabStrip)
            {
                ((NcTabStrip)this.Owner).SelectedTab = this;
            }
            base.OnClick(e);
        }
    }
}
