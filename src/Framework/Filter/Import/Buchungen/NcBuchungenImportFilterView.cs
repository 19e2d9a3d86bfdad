/*
 * Base form for the booking assignment screen. When it is built with a model, it subscribes to the
 * model's BuchungenZuordnenStartenEvent. Each time the event is raised, the call passes on to the
 * virtual BuchungenZuordnenStarten, which here only remembers the bookings so derived forms can
 * work with them.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using GalmeVio.Common.TOs;
using GalmeVio.Framework.GUI.Steuerelemente;

namespace GalmeVio.Framework.Filter.Import.Buchungen
{
    //***************************************
    /// <summary>
    /// Die Klasse NcBuchungenImportFilterView.
    /// Realisiert die Benutzeroberfläche des NcBuchungenImportFilters.
    /// </summary>
    public partial class NcBuchungenImportFilterView : NcForm
    {
        protected NcBuchungenImportFilterModel Model {get; private set;}
        protected IList<NiToBuchung> Buchungen {get; set;}

        //-------------------------------------------
        /// <summary>
        /// Erstellt eine Instanz von NcBuchungenImportFilterView.
        /// </summary>
        public NcBuchungenImportFilterView()
        {
            // Leaves Model null and subscribes to nothing, so this constructor yields only an
            // empty form.
            InitializeComponent();
        }

        //-------------------------------------------
        public NcBuchungenImportFilterView(NcBuchungenImportFilterModel pModel)
        {
            InitializeComponent();
            this.Model = pModel;
            // The model now holds a reference to this form through its event until the handler is
            // removed.
            this.Model.BuchungenZuordnenStartenEvent += new NcBuchungenImportFilterModel.NdBuchungenZuordnenStarten(BuchungenZuordnenStartenEventHandler);
        }


        //-------------------------------------------
        private void BuchungenZuordnenStartenEventHandler(ref IList<NiToBuchung> pBuchungen, Control pParentControl)
        {
            // The ref parameter is passed on, so a derived override that assigns a new list
            // changes the list that the model's caller ends up with.
            BuchungenZuordnenStarten(ref pBuchungen, pParentControl);
        }

        //-------------------------------------------
        protected virtual void BuchungenZuordnenStarten(ref IList<NiToBuchung> pBuchungen, Control pParentControl)
        {
            // Stores the incoming list reference without copying it, so later changes by either
            // side are seen by both.
            this.Buchungen = pBuchungen;
        }

    }
}
