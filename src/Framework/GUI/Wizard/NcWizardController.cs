/*
 * Base controller that joins a wizard model and its view, which derived classes create and assign.
 * Initialisieren connects the view's button and state-change events to the model. ShowDialog
 * evaluates the wizard states, prepares the view and shows it modally. GesamtStatusErmitteln asks
 * the model for the filter's overall status and turns failures into RotNichtVorhanden.
 * StatusWirdErmittelt is true only while that status call is running.
 */
using System;

using GalmeVio.Filter;
using GalmeVio.Framework.Filter.Export.Wizard;
using GalmeVio.Framework.General;
using GalmeVio.Framework.GUI.WizardNeu;
using GalmeVio.Framework.Filter.Import;
//ICSharpCode.SharpZipLib wegen Meldung: "nicht referenziert"
using ICSharpCode.SharpZipLib;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Framework.GUI.Wizard
{
    public abstract class NcWizardController : NiWizard
    {
        protected NcWizardModel mModel;
        protected NcWizardView mView;
        private bool mStatusWirdErmittelt = false;

        /// <summary>
        /// Zero while no model has been assigned; otherwise the model's state count.
        /// </summary>
        public int AnzahlWizardZustaende
        {
            get
            {
                if (mModel != null)
                    return mModel.WizardZustaende.Count;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Set only during GesamtStatusErmitteln; its finally block resets it even when the call
        /// fails.
        /// </summary>
        public bool StatusWirdErmittelt
        {
            get { return mStatusWirdErmittelt; }
            private set { mStatusWirdErmittelt = value; }
        }
        //-------------------------------------------------
        /// <summary>
        /// Ereigniebehandlungen registrieren und Initialisierung abschließen
        /// </summary>
        public void Initialisieren()
        {
            // Both parts must be assigned first. Each call adds another set of handlers, so
            // calling it twice would run each model method twice per click.
            if (mView != null && mModel != null)
            {
                mView.WeiterButtonClickEvent += new NcWizardView.NdWizardButtonClick(mModel.ZuNaechstemWizardZustandWechseln);
                mView.ZurueckButtonClickEvent += new NcWizardView.NdWizardButtonClick(mModel.ZuLetztemWizardZustandWechseln);
                mView.AbbrechenButtonClickEvent += new NcWizardView.NdWizardButtonClick(mModel.WizardAbbrechen);
                mView.WizardZustandWechselnEvent += new NcWizardView.NdWizardZustandWechselnClick(mModel.WizardZustandWechseln);
                mView.FertigstellenButtonClickEvent += new NcWizardView.NdWizardButtonClick(mModel.WizardSpeichernUndBeenden);
            }
        }
        

        //-------------------------------------------------
        /// <summary>
        /// Das Einstellungsdialog des Filters wird geöffnet.
        /// </summary>
        public NeWizardErgebnis ShowDialog()
        {
            try
            {
                // States are evaluated before the view is prepared, so the view starts from
                // current states; any exception, including one from the dialog itself, ends in
                // NeWizardErgebnis.Fehler.
                mModel.WizardStatiErmitteln();
                mView.Initialisieren();
                return mView.ShowLockedDialog();
            }
            catch { return NeWizardErgebnis.Fehler; }
        }

        //---------------------------------------------
        /// <summary>
        /// Liefert den Gesamtstatus des Filters zurück. Dies dient zur Anzeige des Filters als gelb, grün oder rot.
        /// </summary>
        /// <returns></returns>
        public NeEinstellungenStatus GesamtStatusErmitteln()
        {
            
            // Two exception types end quietly. A ThreadAbortException is raised again by the
            // runtime at the end of its catch block, while an InvalidOperationException falls
            // through to the final return of RotNichtVorhanden.
            try
            {
                // Without a model the status is red.
                if (mModel == null)
                {
                    return NeEinstellungenStatus.RotNichtVorhanden;
                }
                this.ToString();
                
                // The view is prepared here as well, before the model computes the status.
                StatusWirdErmittelt = true;
                mView.Initialisieren();
                return mModel.GesamtStatusErmitteln();
            }
            catch (System.Threading.ThreadAbortException) //heftiges Schließen per End-Task
            { }
            catch (InvalidOperationException) //heftiges Schließen per Alt+F4
            { }
            catch (Exception meException)
            {
                //ExportFilterWizard der Schnittstelle speziell?
                NcExportFilterWizardModel mExportModel = mModel as NcExportFilterWizardModel;
                // For an export wizard, the message is prefixed with the interface and group names
                // when either is known and logged only at debug level; for example, interface "A"
                // without a group gives "A (): message". In all other cases it is logged as an
                // error.
                if (mExportModel != null)
                {
                    string mSchnittstellenName = null, mSchnittstellenGruppenName = null;
                    // Each link of the chain is checked, so a missing part leaves both names null
                    // instead of throwing inside the catch block.
                    if (mExportModel.ExportFilterModel != null && mExportModel.ExportFilterModel.ExportInterfaceItem != null &&
                        mExportModel.ExportFilterModel.ExportInterfaceItem.InterfaceItemGroup != null && mExportModel.ExportFilterModel.ExportInterfaceItem.InterfaceItemGroup.Interface != null)
                    {
                        mSchnittstellenName = mExportModel.ExportFilterModel.ExportInterfaceItem.InterfaceItemGroup.Interface.InterfaceBezeichnung;
                        mSchnittstellenGruppenName = mExportModel.ExportFilterModel.ExportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName;
                    }
                    if (mSchnittstellenName == null)
                        mSchnittstellenName = String.Empty;
                    if (mSchnittstellenGruppenName == null)
                        mSchnittstellenGruppenName = String.Empty;
                    if (mSchnittstellenName.Length > 0 || mSchnittstellenGruppenName.Length > 0)
                        NcEnvironment.Log.Debug(meException, false, "{0} ({1}): {2}", mSchnittstellenName, mSchnittstellenGruppenName, meException.Message);
                    else
                        NcEnvironment.Log.Error(meException, false, meException.Message);
                }
                else
                    NcEnvironment.Log.Error(meException, false, meException.Message);
                return NeEinstellungenStatus.RotNichtVorhanden;
            }
            finally
            {
                // Runs on every exit path, so the flag does not stay set after the call.
                StatusWirdErmittelt = false;
            }
            return NeEinstellungenStatus.RotNichtVorhanden;
        }
    }
}
