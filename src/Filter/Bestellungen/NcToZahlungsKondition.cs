using System;
using System.Xml.Serialization;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter.Bestellungen
    {
    /// <summary>
    /// Container-Objekt für die Zahlungs-Kondition
    /// </summary>
    public class NcToZahlungsKondition : NcTo, NiToZahlungsKondition
        {
        #region Eigenschaften

        /// <see cref="NiToZahlungsKondition.Name"/>
        [NaFeldInformation(false)]
        public String Name { get; set; }

        /// <see cref="NiToZahlungsKondition.Bezeichnung"/>
        public String Bezeichnung { get; set; }

        /// <see cref="NiToZahlungsKondition.Beschreibung"/>
        public String Beschreibung { get; set; }

        /// <see cref="NiToZahlungsKondition.Tk"/>
        public NiTkZahlungsKondition Tk { get; set; }

        #endregion

        #region Konstruktor

        /// <summary>
        /// Standard-Konstruktor ohne Parameter
        /// </summary>
        public NcToZahlungsKondition()
            : base()
            {
            // Fragment-Klasse initialisieren
            Tk = new NcTkZahlungsKondition();
            }

        #endregion //Konstruktor 
        }
    }
