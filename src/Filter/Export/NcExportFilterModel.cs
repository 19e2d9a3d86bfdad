/*
 * Base of the export filter models. It holds the Vorgang, the export and import filter items and
 * the automation flag, all set once by the constructor. The interface items are read live from the
 * Vorgang on every access. Subclasses report progress through the protected StatusGeaendert
 * overloads, which raise StatusGeaendertEvent for the view that subscribes in its constructor.
 * Each subclass builds its side's TK mask in TkMaskeErstellen.
 */
using System;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.Filter.TKMaske;
using GalmeVio.Interface;

namespace GalmeVio.Filter.Export
{
    public abstract class NcExportFilterModel
    {
        /// <summary>
        /// The title may be null. In that case the subscribing view keeps its current title and
        /// changes only the text.
        /// </summary>
        public delegate void NdStatusGeaendert(string pStatusText, string pStatusTitel);

        #region Felder

        /// <summary>
        /// The constructor assigns these as given, with no null check, and only the automation flag
        /// can be changed later.
        /// </summary>
        private NiFilterItem mExportFilter;
        private NiFilterItem mImportFilter;
        private NiVorgang mVorgang;
        private bool mAutomatisiert;
        #endregion

        #region Events

        public event NdStatusGeaendert StatusGeaendertEvent;

        #endregion

        #region Properties

        /// <summary>
        /// The setter is protected, so only subclasses can switch a model between manual and
        /// automated behaviour after construction.
        /// </summary>
        protected bool Automatisiert
        {
            get { return mAutomatisiert; }
            set { mAutomatisiert = value; }
        }

       /// <summary>
        /// Gibt das aktuell für den Vorgang bestimmte <see cref="NiInterfaceItem"/> für {<see cref="NeVorgangsArt.kExport"/> oder  <see cref="NeVorgangsArt.kExportUpdate"/>}
        /// anhand der im Vorgang vorhandenen <see cref="MdInterfaceItem"/>.InterfaceItemTyp an.<para>
        /// Analog können Datenformate eingesetzt werden, die sich nicht innerhalb das Mandant-Resource-Directory im Unterverzeichnis /sync/ex  befinden.
        /// Das Hauptmodul des Fremdsystems greift dann mittels einer eigens zu erstellenden Schnittstelle auf diese Datei zu.</para>> 
        /// Prozedurale Beschreibung:<para>
        /// Die Datenübertragungs-Datei wird z. B. in den Pfad T:\\Projekte\\sync\\ex geschrieben.  Das bedeutet, dass das Fremdsystem ständig nach solchen Dateien sucht und, wenn diese dann ankommen, diese Datei in das entsprechende Fremdsystem transformiert. 
        /// </para>
        /// </summary>
        public NiInterfaceItem ExportInterfaceItem
        {
            // This reads through to the Vorgang on every call, so it follows any change made
            // there. A null Vorgang throws here.
            get { return mVorgang.ExportInterfaceItem; }
        }

        /// <summary>
        /// Gibt das aktuell für den Vorgang bestimmte <see cref="NiInterfaceItem"/> für {<see cref="NeVorgangsArt.kImport"/> oder  <see cref="NeVorgangsArt.kImportUpdate"/>}
        /// anhand der im Vorgang vorhandenen <see cref="MdInterfaceItem"/>.InterfaceItemTyp an.<para>
        /// Analog können Datenformate eingesetzt werden, die sich nicht innerhalb das Mandant-Resource-Directory im Unterverzeichnis /sync/im  befinden.
        /// Das Hauptmodul des Fremdsystems greift dann mittels einer eigens zu erstellenden Schnittstelle auf diese Datei zu.</para>> 
        /// Prozedurale Beschreibung:<para>
        /// Die Datenübertragungs-Datei wird z. B. in den Pfad T:\\Projekte\\sync\\im geschrieben.  Das bedeutet, dass das Fremdsystem ständig nach solchen Dateien sucht und, wenn diese dann ankommen, diese Datei in das entsprechende Fremdsystem transformiert. 
        /// </para>
        /// </summary>
        public NiInterfaceItem ImportInterfaceItem
        {
            // This also reads through to the Vorgang and is never cached.
            get { return mVorgang.ImportInterfaceItem; }
        }

        /// <summary>
        /// Gibt den InterfaceFilter die Sicht des Export interfacse an.
        /// </summary>
        public NiFilterItem ExportFilter
        {
            get { return mExportFilter; }
        }

        /// <summary>
        /// Gibt den InterfaceFilter die Sicht des Import interfacse an.
        /// </summary>
        public NiFilterItem ImportFilter
        {
            get { return mImportFilter; }
        }
        /// <summary>
        /// Der zugrundeliegende Vorgang.
        /// </summary>
        public NiVorgang Vorgang
        {
            get { return mVorgang; }
        }

        #endregion

        /// <summary>
        /// The controller merges this export-side mask with the import filter's mask before
        /// updating articles.
        /// </summary>
        public abstract NiTkMaske TkMaskeErstellen();
        #region Konstruktor

        public NcExportFilterModel(NiVorgang pVorgang, NiFilterItem pExportFilter, NiFilterItem pImportFilter, bool pAutomatisiert)
        {
            mExportFilter = pExportFilter;
            mImportFilter = pImportFilter;
            mVorgang = pVorgang;
            mAutomatisiert = pAutomatisiert;
        }

        #endregion

        /// <summary>
        /// Without subscribers the call does nothing. Subscribers run synchronously on the caller's
        /// thread, which is often a background task thread.
        /// </summary>
        protected void StatusGeaendert(String pStatusText, String pStatusTitel)
        {
            if (StatusGeaendertEvent != null)
            {
                StatusGeaendertEvent(pStatusText, pStatusTitel);
            }
        }

        /// <summary>
        /// This passes a null title, so subscribers change only the status text.
        /// </summary>
        protected void StatusGeaendert(String pStatusText)
        {
            StatusGeaendert(pStatusText, null);
        }
    }
}
