/*
 * Import filter controller that hands actions and mask creation to its Model and relays the
 * Model's progress messages through its own FortschrittsMeldung event. The constructor stores the
 * process, the export filter and the filter system, then calls Initialisierung, which subscribes
 * to the Model's progress event. Interface items are read through the stored Vorgang, and the
 * automation flag comes from the export filter. Two dictionaries keyed by string are exposed
 * without setters, so callers fill them directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Windows.Threading;

using System.Windows;
using System.Windows.Controls;

using GalmeVio.Common.Framework;
using GalmeVio.Filter;
using GalmeVio.Filter.Import;
using GalmeVio.Framework.Filter.TKMaske;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Interface;


namespace GalmeVio.Framework.Filter.Import
{
    public class NcImportFilterController : NiImportFilterItem
    {
        #region Properties
        public String FilterSystem { get; private set; }

        /// <summary>
        /// Only the reference is fixed; callers add and remove entries in the returned dictionary.
        /// </summary>
        private Dictionary<string, NdItemEinstellungErzeugen> mItemBezogeneEinstellungen = new Dictionary<string, NdItemEinstellungErzeugen>();
        public Dictionary<string, NdItemEinstellungErzeugen> ItemBezogeneEinstellungen
        {
            get
            {
                return mItemBezogeneEinstellungen;
            }
        }

        private Dictionary<string, NdItemEinstellungErzeugen> mAllgemeineItemBezogeneEinstellungen = new Dictionary<string, NdItemEinstellungErzeugen>();
        public Dictionary<string, NdItemEinstellungErzeugen> AllgemeineItemBezogeneEinstellungen
        {
            get
            {
                return mAllgemeineItemBezogeneEinstellungen;
            }
        }

        public NiVorgang Vorgang { get; private set; }

        #region INiFilterItem Member
        public NiInterfaceItem ExportInterfaceItem
        {
            get
            {
                return Vorgang.ExportInterfaceItem;
            }
        }

        public NiInterfaceItem ImportInterfaceItem
        {
            get
            {
                return Vorgang.ImportInterfaceItem;
            }
        }

        public NiFilterItem ExportFilter { get; private set; }
        public NcImportFilterModel Model { get; set; }

        /// <summary>
        /// Without an export filter, the controller reports itself as not automated.
        /// </summary>
        public bool Automatisiert
        {
            get
            {
                if (ExportFilter != null)
                {
                    return ExportFilter.Automatisiert;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion
        #endregion

        #region Initialisierung
        public NcImportFilterController(NiVorgang pVorgang, NiFilterItem pExportFilter, string pFilterSystem)
        {
            FilterSystem = pFilterSystem;
            Vorgang = pVorgang;
            ExportFilter = pExportFilter;
            Initialisierung();
        }
        #endregion

        #region Events
        /// <summary>
        /// Backing delegate for the public event; every change goes through the accessors below.
        /// </summary>
        private event NdFortschrittsMeldung mFortschrittsMeldung;
        public event NdFortschrittsMeldung FortschrittsMeldung
        {
            add
            {
                // Lock-free subscribe: the handler is combined with the value just read and stored
                // only if the field still holds that value. If another thread changed the field in
                // between, CompareExchange returns the newer value and the loop retries with it.
                NdFortschrittsMeldung lAktuell, lVorher;
                lAktuell = mFortschrittsMeldung;
                do
                {
                    lVorher = lAktuell;
                    NdFortschrittsMeldung lNeu = (NdFortschrittsMeldung)System.Delegate.Combine(lVorher, value);
                    lAktuell = System.Threading.Interlocked.CompareExchange<NdFortschrittsMeldung>(ref mFortschrittsMeldung, lNeu, lVorher);
                }
                while ((object)lAktuell != (object)lVorher);
            }
            remove
            {
                // Same retry loop as in add, using Delegate.Remove; removing a handler that was
                // never added leaves the list unchanged.
                NdFortschrittsMeldung lAktuell, lVorher;
                lAktuell = mFortschrittsMeldung;
                do
                {
                    lVorher = lAktuell;
                    NdFortschrittsMeldung lNeu = (NdFortschrittsMeldung)System.Delegate.Remove(lVorher, value);
                    lAktuell = System.Threading.Interlocked.CompareExchange<NdFortschrittsMeldung>(ref mFortschrittsMeldung, lNeu, lVorher);
                }
                while ((object)lAktuell != (object)lVorher);
            }
        }

        /// <summary>
        /// Forwards a Model message to the subscribers; with none attached, the message is dropped.
        /// </summary>
        private void FortschrittsMeldungEventHandler(string pMeldung)
        {
            if (mFortschrittsMeldung != null)
            {
                mFortschrittsMeldung(pMeldung);
            }
        }
        #endregion

        //100MMain
        #region Aktionen
        public virtual void AktionStarten()
        {
           // Model must be assigned before the action methods are called.
           Model.AktionStarten();
        }

        public virtual void AktionBeenden()
        {
            Model.AktionBeenden();
        }
        #endregion

        //100SStart
        #region AktionVorbereitung
        protected virtual void Initialisierung()
        {
            // Called from the constructor, so this runs before any derived constructor body and
            // reads Model as it is at that moment.
            Model.FortschrittsMeldungEvent += new NdFortschrittsMeldung(FortschrittsMeldungEventHandler);
        }
        #endregion

        #region TKMaske erstellen
        public NiTkMaske TkMaskeErstellen()
        {
            // Mask creation is left entirely to the Model.
            return Model.TkMaskeErstellen();
        }
        #endregion
    }
}
