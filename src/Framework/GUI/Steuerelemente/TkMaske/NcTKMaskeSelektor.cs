/*
 * Lists the fields of a transfer mask that its filter supports, each ticked when the mask's
 * switch of the same name is on. Ticking or unticking a field sets that switch (and so stores it)
 * and raises TextChanged; a Pflicht field stays ticked. TKMaskeLaden reports through
 * TKMaskeGeandertEvent whether a mask is present.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using GalmeVio.Framework.Filter.TKMaske;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Framework.GUI.Steuerelemente.TkMaske
{
    public class NcTKMaskeSelektor : CheckedListBox, NiHelpControl
    {
        /// <summary>
        /// Receives true when TKMaskeLaden found a usable mask, false otherwise.
        /// </summary>
        public delegate void NdTKMaskeGeandert(bool pTKMaskeVorhanden);

        public event NdTKMaskeGeandert TKMaskeGeandertEvent;

        private NcTkMaske mTkMaske;
        /// <summary>
        /// True while TKMaskeLaden fills the list, so OnItemCheck does not write the initial ticks
        /// back into the mask's switches.
        /// </summary>
        private bool mLaedt;

        [Browsable(true), Category("GalmeVio")]
        public string HelpID { get; set; }
        [Browsable(true), Category("GalmeVio")]
        public string[] EmbeddedHelpIDs { get; set; }

        public NcTKMaskeSelektor()
        {
            // One click toggles the tick, with no separate selection click first.
            CheckOnClick = true;
        }

        public bool TKMaskeVorhanden
        {
            get { return mTkMaske != null; }
        }

        public void TKMaskeLaden(NiTkMaske pTkMaske)
        {
            mLaedt = true;
            // Anything other than an NcTkMaske counts as no mask: the list stays empty and
            // TKMaskeVorhanden is false.
            mTkMaske = pTkMaske as NcTkMaske;
            Items.Clear();
            if (mTkMaske != null)
            {
                object xSchalter = mTkMaske.TkMaskeProp;
                foreach (PropertyInfo xFeld in mTkMaske.GetType().GetProperties())
                {
                    PropertyInfo xSchalterFeld = xSchalter.GetType().GetProperty(xFeld.Name);
                    // A field is listed only if it is of type NeTkMaske and the switch object has
                    // a bool property of the same name.
                    if (xFeld.PropertyType != typeof(NeTkMaske) || xSchalterFeld == null || xSchalterFeld.PropertyType != typeof(bool))
                        continue;
                    NeTkMaske xWert = (NeTkMaske)xFeld.GetValue(mTkMaske, null);
                    if (xWert == NeTkMaske.NichtUnterstuetzt)
                        continue;
                    NaFeldInformation xInfo = (NaFeldInformation)Attribute.GetCustomAttribute(xFeld, typeof(NaFeldInformation));
                    // A Pflicht field is added ticked whatever its switch says; without
                    // NaFeldInformation the property name is shown.
                    Items.Add(new NcTkMaskeItem(xFeld.Name, xInfo != null ? xInfo.AngezeigterName : xFeld.Name, xWert),
                              xWert == NeTkMaske.Pflicht || (bool)xSchalterFeld.GetValue(xSchalter, null));
                }
            }
            mLaedt = false;
            // Raised after every load, also when no mask was given.
            if (TKMaskeGeandertEvent != null)
                TKMaskeGeandertEvent(TKMaskeVorhanden);
        }

        protected override void OnItemCheck(ItemCheckEventArgs e)
        {
            base.OnItemCheck(e);
            if (mLaedt)
                return;
            NcTkMaskeItem xItem = (NcTkMaskeItem)Items[e.Index];
            if (xItem.TkMaske == NeTkMaske.Pflicht)
            {
                // Forcing the new value back keeps a Pflicht field ticked, and its switch is left
                // unchanged.
                e.NewValue = CheckState.Checked;
                return;
            }
            object xSchalter = mTkMaske.TkMaskeProp;
            // OnItemCheck runs before the tick changes, so NewValue is the coming state; it is
            // written to the switch named like the item.
            xSchalter.GetType().GetProperty(xItem.Name).SetValue(xSchalter, e.NewValue == CheckState.Checked, null);
            // TextChanged tells listeners that the selection changed.
            OnTextChanged(EventArgs.Empty);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The help handler is attached only at run time, not in the designer.
            if (!DesignMode)
                HelpRequested += new HelpEventHandler(NcEnvironment.Hilfe.HilfeEventHandler);
        }
    }
}
