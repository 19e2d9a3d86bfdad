/*
 * Abstract base for controllers that export item data, adding one step to the general export
 * controller. It passes the job and the automation flag straight to the base class. Every derived
 * exporter must implement a check over a list of item transfer objects.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.Framework.GUI.Steuerelemente.CustomDialog;
using GalmeVio.Common.TOs;
using GalmeVio.Filter.Export;
using GalmeVio.Filter.Import;
using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General.ThreadPool;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.GUI.Design;
using GalmeVio.Framework.Uebersetzungen;
using GalmeVio.Interface;

namespace GalmeVio.Filter.Artikel
{
    public abstract class NcExportBaseFilterArtikelController : NcExportFilterController
    {
        /// <summary>
        /// Both arguments go unchanged to the base constructor, which stores them; the automation
        /// flag cannot change afterwards, because the base offers no setter for it.
        /// </summary>
        public NcExportBaseFilterArtikelController(NiVorgang pVorgang, bool pAutomatisiert)
            : base(pVorgang, pAutomatisiert)
        {
        }

        /// <summary>
        /// Has no return value, so each derived class decides how it reports the outcome of the
        /// check.
        /// </summary>
        public abstract void Plausibilitaetspruefung(List<NiToArtikel> pArtikelTOs);
    }
}
