/*
 * Abstract base for transfer masks that holds the process and the automation flag. Subclasses must
 * supply a switch object and configure transfer status objects, and the base offers a shallow
 * Clone. AktiveElementeAbrufen uses reflection to pair each NeTkMaske property with the same-named
 * Boolean on the switch object. It returns the display names of the fields that are both supported
 * and switched on.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.General.Attribute;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;

using System.Reflection;

namespace GalmeVio.Framework.Filter.TKMaske
{
    public abstract class NcTkMaske : NiTkMaske
    {
        public abstract NcTkMaskeProp TkMaskeProp
        { get; }

        /// <summary>
        /// Konfiguriert die TKs der übergebenen TOs.
        /// </summary>
        /// <param name="pTOs"></param>
        /// <param name="pTKMaske"></param>
        public abstract void TKsKonfigurieren(List<NiTo> pTOs, NiTkMaske pTKMaske);

        /// <summary>
        /// Vorgang
        /// </summary>
        public NiVorgang Vorgang
        { get; set; }

        /// <summary>
        /// True --> bereitet die Transfermaske auf die Automatisierung vor.
        /// </summary>
        public Boolean Automatisiert
        { get; set; }

        /// <param name="pVorgang"></param>
        /// <param name="pAutomatisiert"></param>
        public NcTkMaske(NiVorgang pVorgang, Boolean pAutomatisiert)
        {
            this.Vorgang = pVorgang;
            this.Automatisiert = pAutomatisiert;
        }
           
        /// <returns></returns>
        public NcTkMaske Clone()
        {
            // MemberwiseClone copies field values only, so the clone shares Vorgang and any switch
            // object already created with the original.
            NcTkMaske loReturn = (NcTkMaske)this.MemberwiseClone();

            return loReturn;
        }

        /// <summary>
        /// Gibt alle aktiven Elemente zurück (wichtig für die Suche)
        /// </summary>
        /// <returns></returns>
        public List<String> AktiveElementeAbrufen()
        {
            Type loTkMaskeType = this.GetType();
            // Reading TkMaskeProp here creates the switch object in subclasses that build it
            // lazily, such as NcTkArtikelMaske.
            Type loTkMaskePropType = this.TkMaskeProp.GetType();

            PropertyInfo[] loTkMaskeProps = loTkMaskeType.GetProperties();
            PropertyInfo[] loTkMaskePropProps = loTkMaskePropType.GetProperties();
            List<String> loReturn = new List<string>();

            foreach (PropertyInfo tmpPropertyInfoTkMaske in loTkMaskeProps)
            {
                // GetProperties also returns non-mask properties such as TkMaskeProp, Vorgang and
                // Automatisiert, and the type test keeps only the NeTkMaske fields.
                if (tmpPropertyInfoTkMaske.PropertyType == typeof(NeTkMaske))
                {
                    NeTkMaske loTkMaskeWert = (NeTkMaske)tmpPropertyInfoTkMaske.GetValue(this, null);

                    if (loTkMaskeWert != NeTkMaske.NichtUnterstuetzt)
                    {
                        // die Property mit dem gleichen Namen 'ergooglen':
                        PropertyInfo loCorrespondingProp = loTkMaskePropProps.Where(p => p.Name == tmpPropertyInfoTkMaske.Name).FirstOrDefault();

                        // A field is never listed if the switch object has no property of the same
                        // name, or if that property is not Boolean.
                        if (loCorrespondingProp != null)
                        {
                            if (loCorrespondingProp.PropertyType == typeof(Boolean))
                            {
                                // Mit diesem Wert ist die Maske konfiguriert:
                                Boolean loIstAktiv = (Boolean)loCorrespondingProp.GetValue(this.TkMaskeProp, null);

                                // Only the switch decides here, so a Pflicht field whose switch is
                                // false is left out, and an Optional field whose switch is true is
                                // listed.
                                if (loIstAktiv)
                                {
                                    // Gibt es das Attibute mit dem schöneren Pipelinenamen?
                                    String loDisplayName = tmpPropertyInfoTkMaske.Name;

                                    // For example, ArtikelNr set to Optional with its switch true
                                    // is listed as "Artikel-Nr.", while Menge under the same
                                    // conditions is listed as "Menge".
                                    if (tmpPropertyInfoTkMaske.IsDefined(typeof(NaFeldInformation), true))
                                    {
                                        NaFeldInformation loFeldInfo = (NaFeldInformation)Attribute.GetCustomAttribute(tmpPropertyInfoTkMaske, typeof(NaFeldInformation));

                                        loDisplayName = loFeldInfo.AngezeigterName;
                                    }
                                    
                                    loReturn.Add(loDisplayName);
                                }
                            }
                        }
                    }
                }
            }

            return loReturn;
        }
    }
}
