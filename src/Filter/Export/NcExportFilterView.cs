/*
 * Base user control for export filter screens. It is tied to the single status display in
 * NcEnvironment.Design: it forwards that display's cancel request as VorgangAbbrechenEvent and
 * shows the model's status texts on it. It also offers standard and custom dialogs that can be
 * called from background threads. As a notification control its defaults do nothing or allow
 * leaving, and only OnControlAngezeigt passes the notice on to child controls.
 */
using System;
using GalmeVio.Common.Framework.GUI;
using GalmeVio.Common.Framework.GUI.Steuerelemente.CustomDialog;
using GalmeVio.Framework.General;
using GalmeVio.Framework.GUI.Steuerelemente.CustomDialog;
using System.Collections.Generic;
using System.Windows.Forms;
using GalmeVio.Framework.GUI.Steuerelemente;
using GalmeVio.Framework.Uebersetzungen;

namespace GalmeVio.Filter.Export
{
    public class NcExportFilterView :  NcUserControl,NiBenachrichtigungsControl
    {

        #region Ereignisse
        /// <summary>
        /// Has no parameters, because cancelling applies to the whole running Vorgang.
        /// </summary>
        public delegate void NdVorgangAbbrechen();

        /// <summary>
        /// Raised only when the shared status display reports a cancel and someone is subscribed.
        /// </summary>
        public event NdVorgangAbbrechen VorgangAbbrechenEvent;
        #endregion

        #region Felder

        /// <summary>
        /// Stays null when the parameterless constructor is used.
        /// </summary>
        private NcExportFilterModel mModel;
        #endregion

        #region Properties
        public NcExportFilterModel Model
        {
            get { return mModel; }
        }

        #endregion

        #region Konstruktoren
        /// <summary>
        /// No subscriptions are made here and Model stays null.
        /// </summary>
        public NcExportFilterView()
        {
        }

        /// <summary>
        /// pModel must not be null, because its event is subscribed below.
        /// </summary>
        public NcExportFilterView(NcExportFilterModel pModel)
        {
            mModel = pModel;

            // Fills the parent container.
            Dock = DockStyle.Fill;

            // The registration is on the shared status display, so a cancel there reaches every
            // view built with this constructor.
            NcEnvironment.Design.StatusAnzeige.VorgangAbbrechenEvent += StatusAnzeigeVorgangAbbrechenEventHandler;
            // Model status messages reach StatusTextAnzeigen on whatever thread the model raised
            // them.
            mModel.StatusGeaendertEvent += ModelStatusGeandertEventHandler;
        }

        /// <summary>
        /// Without subscribers the cancel is ignored.
        /// </summary>
        private void StatusAnzeigeVorgangAbbrechenEventHandler()
        {
            if(VorgangAbbrechenEvent != null)
            {
                VorgangAbbrechenEvent();
            }
        }

        /// <summary>
        /// Passes the title on, so a null title leaves the current one in place.
        /// </summary>
        private void ModelStatusGeandertEventHandler(String pStatusText, String pTitel)
        {
            StatusTextAnzeigen(pStatusText, pTitel);
        }

        /// <summary>
        /// Removes the registration that the model-taking constructor made on the shared status
        /// display, so a disposed view is released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && mModel != null)
            {
                NcEnvironment.Design.StatusAnzeige.VorgangAbbrechenEvent -= StatusAnzeigeVorgangAbbrechenEventHandler;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region StatusAnzeige Steuerung
        /// <summary>
        /// Takes the title first and the text second, in the same order as the status display's
        /// Anzeigen.
        /// </summary>
        public void StatusAnzeigenStarten(string pStatusTitel, string pStatusText)
        {
            NcEnvironment.Design.StatusAnzeige.Anzeigen(pStatusTitel, pStatusText);
        }
        /// <summary>
        /// Changes only the text. The title already shown stays.
        /// </summary>
        public void StatusTextAnzeigen(string pText)
        {
            NcEnvironment.Design.StatusAnzeige.StatusText = pText;
        }

        /// <summary>
        /// The text is always replaced. The title changes only when a non-empty one is given.
        /// </summary>
        public void StatusTextAnzeigen(string pText, string pTitel)
        {
            NcEnvironment.Design.StatusAnzeige.StatusText = pText;

            // A null or empty title leaves the current title in place.
            if (!String.IsNullOrEmpty(pTitel))
            {
                NcEnvironment.Design.StatusAnzeige.TitelText = pTitel;
            }
        }

        /// <summary>
        /// Closes the shared status display, whichever view opened it.
        /// </summary>
        public void StatusAnzeigeBeenden()
        {
            NcEnvironment.Design.StatusAnzeige.Schliessen();
        }

        #endregion


        #region Nachfragen

        /// <summary>
        /// From a background thread the dialog runs on the GUI form's thread through Invoke, which
        /// blocks until the user answers. The result is captured in the closure and returned. When
        /// no GUI form is set, the dialog is shown directly with a null owner.
        /// </summary>
        public DialogResult AbfrageAusfuehren(string pText, string pTitel, MessageBoxButtons pButtons, MessageBoxIcon pIcon, MessageBoxDefaultButton pStandardButton)
        {
            //Die Nachfrage muss im Invoke ausgeführt werden, wenn diese aus eine anderen Thread Aufgerufen wird.
            if (NcEnvironment.GUIForm != null && NcEnvironment.GUIForm.InvokeRequired)
            {
                // Stays None only if the invoked delegate does not complete.
                DialogResult tmpResult = DialogResult.None;
                // Invoke is synchronous, so tmpResult holds the user's choice when the next line
                // returns it.
                NcEnvironment.GUIForm.Invoke((MethodInvoker) delegate
                                                                 {
                                                                     tmpResult = MessageBox.Show(NcEnvironment.GUIForm,
                                                                                                 pText, pTitel, pButtons, pIcon,
                                                                                                 pStandardButton);
                                                                 });
                return tmpResult;

            }
            return MessageBox.Show(NcEnvironment.GUIForm,pText, pTitel, pButtons, pIcon, pStandardButton);
        }

        /// <summary>
        /// Works like the message box overload but shows an NcCustomDialog with the given option
        /// controls, created on the GUI thread when marshalling is needed.
        /// </summary>
        public NiDialogResult AbfrageAusfuehren(string pText, string pTitel, List<NiControlDefinition> pOptions, CustomDialogButtons pButtons, MessageBoxIcon pIcon, CustomDialogDefaultButton pStandardButton)
        {
            //Die Nachfrage muss im Invoke ausgeführt werden, wenn diese aus eine anderen Thread Aufgerufen wird.
            if (NcEnvironment.GUIForm != null && NcEnvironment.GUIForm.InvokeRequired)
            {
                // The initial NcDialogResult is replaced by the dialog's result inside the invoked
                // delegate.
                NiDialogResult tmpResult = new NcDialogResult();
                NcEnvironment.GUIForm.Invoke((MethodInvoker)delegate
                {
                    NcCustomDialog tmpCustomDialog = new NcCustomDialog(pTitel, pText);
                    tmpResult = tmpCustomDialog.ShowCustomDialog(NcEnvironment.GUIForm, pOptions, pButtons, pIcon, pStandardButton);
                });
                return tmpResult;
            }

            // On the GUI thread, or without a GUI form, the dialog is created and shown directly.
            NcCustomDialog tmpCustomDialog2 = new NcCustomDialog(pTitel, pText);
            return tmpCustomDialog2.ShowCustomDialog(NcEnvironment.GUIForm, pOptions, pButtons, pIcon, pStandardButton);


        }

        #endregion

        
        #region Implementierung NiBenachrichtigungsControl
        /// <summary>
        /// Wird aufgerufen, sobald das Control gezeigt wird.
        /// </summary>

        public virtual void OnShow()
        {}

        /// <summary>
        /// Wird aufgerufen, sobald das Control versteckt wird.
        /// </summary>
        public virtual void OnHide()
        {}

        /// <summary>
        /// Wenn gesetzt, wird die Methode OnControlAngezeigt für das aktuell gezeigte Control aufgerufen.
        /// </summary>
        public virtual void OnControlAngezeigt()
        {
            // Passes the notice only to direct child controls that implement the interface. Deeper
            // controls are reached only if those children pass it on themselves.
            if (Controls != null)
            {
                foreach (Control cControl in Controls)
                {
                    if (cControl is NiBenachrichtigungsControl)
                    {
                        (cControl as NiBenachrichtigungsControl).OnControlAngezeigt();
                    }
                }
            }
            
        }

        /// <summary>
        /// Prüft ob der Vorgang weiter wechseln kann - diese Implementierung ohne erweiterte Prüfungen.
        /// </summary>
        /// <returns>True.</returns>
        public virtual bool BeforeControlVerlassen()
        {
            // Always allows leaving. Subclasses override this to block navigation.
            return true;
        }

        /// <summary>
        /// Prüft ob der Vorgang weiter wechseln kann - diese Implementierung ohne erweiterte Prüfungen.
        /// </summary>
        /// <param name="pSpeichernAbfragen">Bestimmt ob evtl. Änderungen gespeichert werden sollen.</param>
        /// <returns>True.</returns>
        public virtual bool BeforeControlVerlassen(bool pSpeichernAbfragen)
        {
            // Ignores pSpeichernAbfragen and always allows leaving.
            return true;
        }

        #endregion


        #region Tastatursteuerung

        /// <summary>
        /// Methode welche den Tastendruck in Kombination auf dem MessageFanster steuert.
        /// </summary>
        public virtual void KeyDownEvent(object sender, KeyEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Only sets the control name, and layout resumes without forcing a layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "NcExportFilterView";
            this.ResumeLayout(false);
        }
    }
}
