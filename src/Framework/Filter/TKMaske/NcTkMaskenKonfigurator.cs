/*
 * Merges an export and an import transfer mask of the same type into a new mask by reflection. A
 * field becomes Pflicht when both sides support it and the importer requires it, and Optional when
 * both sides support it otherwise. When either side does not support a field, it keeps the default
 * set by the new mask's constructor.
 */
using System;
using System.Linq;
using System.Reflection;

using GalmeVio.Framework.General;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.GUI.Steuerelemente.TkMaske;
using GalmeVio.Framework.GUI.Steuerelemente;

namespace GalmeVio.Framework.Filter.TKMaske
{
    /// <summary>
    /// Konfigurator für die Transfermaske
    /// </summary>
    public class NcTkMaskenKonfigurator
    {
        /// <summary>
        /// Vorgang (die redundante Ausführung ist OK da diese Klasse nur sehr sparsam instanziert wird)
        /// </summary>
        private NiVorgang mVorgang;

        /// <summary>
        /// Instanziert den Konfigurator
        /// </summary>
        /// <param name="pVorgang"></param>
        public NcTkMaskenKonfigurator(NiVorgang pVorgang)
        {
            mVorgang = pVorgang;
        }

        /// <param name="pExportTKMaske"></param>
        /// <param name="pImportTKMaske"></param>
        /// <param name="pAutomatisiert">Export wenn Automatisierung</param>
        public NiTkMaske TKMaskeKonfigurieren( NiTkMaske pExportTKMaske, NiTkMaske pImportTKMaske, Boolean pAutomatisiert)
        {
            // Masks of different types cannot be paired field by field, so the method returns
            // null.
            if (pExportTKMaske.GetType() != pImportTKMaske.GetType()) return null;

            Type loExportTkMaskeType = pExportTKMaske.GetType();
            Type loImportTkMaskeType = pExportTKMaske.GetType();

            PropertyInfo[] loExportProps = loExportTkMaskeType.GetProperties();
            PropertyInfo[] loImportProps = loImportTkMaskeType.GetProperties();

            // The mask type needs a public constructor that takes a process and a Boolean. The new
            // mask uses the export mask's process and the given automation flag, and for
            // NcTkArtikelMaske all of its fields start as NichtUnterstuetzt.
            NiTkMaske loReturn = (NiTkMaske)Activator.CreateInstance(pImportTKMaske.GetType(), pExportTKMaske.Vorgang, pAutomatisiert);

            foreach (PropertyInfo tmpPropertyInfoExportMaske in loExportProps)
            {
                // Only NeTkMaske properties take part, so others such as Vorgang are neither read
                // nor copied.
                if (tmpPropertyInfoExportMaske.PropertyType == typeof(NeTkMaske))
                {
                    NeTkMaske loExportWert = (NeTkMaske)tmpPropertyInfoExportMaske.GetValue(pExportTKMaske, null);

                    if (loExportWert != NeTkMaske.NichtUnterstuetzt)
                    {
                        // die Property mit dem gleichen Namen 'ergooglen':
                        PropertyInfo loCorrespondingProp = loImportProps.Where(p => p.Name == tmpPropertyInfoExportMaske.Name).FirstOrDefault();

                        // Both masks share one type, so the same-named property always exists on
                        // the import mask.
                        NeTkMaske loImportWert = (NeTkMaske)loCorrespondingProp.GetValue(pImportTKMaske, null);

                        if (loImportWert != NeTkMaske.NichtUnterstuetzt)
                        {
                            // Export Optional with import Pflicht yields Pflicht, and export
                            // Pflicht with import Optional yields Optional. Export Optional with
                            // import NichtUnterstuetzt leaves the default.
                            if (loImportWert == NeTkMaske.Pflicht)
                            {
                                // egal ob der Exporter es kann oder nicht -> der Importer will es --> also muss der Exporter es liefern
                                loReturn.GetType().GetProperty(tmpPropertyInfoExportMaske.Name).SetValue(loReturn, NeTkMaske.Pflicht, null);
                            }
                            else
                            {
                                // -> der Importer kann es ODER nicht
                                loReturn.GetType().GetProperty(tmpPropertyInfoExportMaske.Name).SetValue(loReturn, NeTkMaske.Optional, null);
                            }
                        }
                    }
                }
            }

            return loReturn;
        }
    }
    
}
