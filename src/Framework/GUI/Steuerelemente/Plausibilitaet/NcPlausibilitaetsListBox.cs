/*
 * List box that colours each entry by the plausibility state of the item it holds. Items that are
 * not plausibility controls, and items in the aktiv state, are drawn normally. Others get the
 * warning colour for inaktiv and the error colour for any other state, each with its own shade
 * when selected. All painting goes through DrawColoredItem of the base list box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalmeVio.Framework.General;
using GalmeVio.Common.Framework.GUI.Plausibilitaet;

namespace GalmeVio.Framework.GUI.Steuerelemente.Plausibilitaet
{
    public class NcPlausibilitaetsListBox : NcListBox
    {
        #region Variablen
        // orange nicht vorhanden
        private Color mOrange = Color.FromArgb(242, 148, 0);
        #endregion

        public NcPlausibilitaetsListBox() : base() { }
        public NcPlausibilitaetsListBox(IContainer container) : base(container) { }

        protected override void NcListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The null and index checks run before Items[e.Index] is read, so an empty list or a
            // draw call with index -1 falls back to normal drawing.
            if (e == null || e.Index < 0 || this.Items.Count <= 0 || !(this.Items[e.Index] is NiPlausibilitaetsControl))
            {
                this.DrawColoredItem(e);
            }
            else
            {
                NiPlausibilitaetsControl pnlControl = this.Items[e.Index] as NiPlausibilitaetsControl;
                if (pnlControl.Plausibel == GalmeVio.Framework.Filter.Plausibilitaet.NePlausibel.aktiv) // wenn Ok
                {
                    this.DrawColoredItem(e);
                }
                else // wenn Warnung
                {
                    Color clr = NcFarben.FehlerSelektiert;
                    // The selected state chooses the darker selected shade; for example, an
                    // inaktiv item that is selected gets WarnungSelektiert.
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        clr = NcFarben.FehlerSelektiert;
                        if (pnlControl.Plausibel == GalmeVio.Framework.Filter.Plausibilitaet.NePlausibel.inaktiv)
                        {
                            clr = NcFarben.WarnungSelektiert;
                        }
                        this.DrawColoredItem(e, clr);
                    }
                    else
                    {
                        clr = NcFarben.Fehler;
                        if (pnlControl.Plausibel == GalmeVio.Framework.Filter.Plausibilitaet.NePlausibel.inaktiv)
                        {
                            clr = NcFarben.Warnung;
                        }
                        this.DrawColoredItem(e, clr);
                    }
                }
            }
        }
    }
}
