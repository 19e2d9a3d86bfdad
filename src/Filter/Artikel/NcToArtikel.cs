/*
 * Concrete article transfer object: plain fields labelled with display text and a running index 0
 * to 7, nested transfer objects and lists tagged by name, and a Tk created in the constructor.
 * Lists and nested objects start null; only Tk is set on construction.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter.Artikel
{
    /// <summary>
    /// Container-Objekt für einen Artikel
    /// </summary>
    public class NcToArtikel : NcTo, NiToArtikel
    {
        /// <summary>
        /// The index in NaFeldInformation runs 0 to 7 across the plain fields; a new field needs
        /// its own index.
        /// </summary>
        [NaFeldInformation("Artikel-Nr.", 0)]
        public String ArtikelNr { get; set; }

        [NaFeldInformation("Bezeichnung", 1)]
        public String Bezeichnung { get; set; }

        [NaFeldInformation("EAN", 2)]
        public String EAN { get; set; }

        /// <summary>
        /// Net, gross and both special prices are independent Doubles; nothing here derives one
        /// from another.
        /// </summary>
        [NaFeldInformation("Netto-Preis", 3)]
        public Double Nettopreis { get; set; }

        [NaFeldInformation("Brutto-Preis", 4)]
        public Double Bruttopreis { get; set; }

        [NaFeldInformation("Netto-Sonderpreis", 5)]
        public Double NettoSonderpreis { get; set; }

        [NaFeldInformation("Brutto-Sonderpreis", 6)]
        public Double BruttoSonderpreis { get; set; }

        [NaFeldInformation("Steuersatz", 7)]
        public Double Steuersatz { get; set; }

        [NaInnerToInformation("Hersteller")]
        public NiToHersteller Hersteller { get; set; }

        [NaInnerToInformation("Bild")]
        public NiToBild Bild { get; set; }

        [NaInnerToInformation("Bilder")]
        public List<NiToBild> Bilder { get; set; }

        /// <summary>
        /// Tagged Varianten although the property is named SlaveArtikel; it holds articles of the
        /// same interface type.
        /// </summary>
        [NaInnerToInformation("Varianten")]
        public List<NiToArtikel> SlaveArtikel { get; set; }

        [NaInnerToInformation("Preise")]
        public List<NiToArtikelPreis> Preise { get; set; }

        [NaInnerToInformation("Kategorien")]
        public List<NiToArtikelKategorie> Kategorien { get; set; }

        [NaInnerToInformation("Attribute")]
        public List<NiToArtikelAttribut> Attribute { get; set; }

        [NaInnerToInformation("Lieferanten")]
        public List<NiToLieferant> Lieferanten { get; set; }

        [NaInnerToInformation("Dokumente")]
        public List<NiToDokument> Dokumente { get; set; }

        [NaInnerToInformation("Einheit")]
        public NiToEinheit Einheit { get; set; }

        [NaInnerToInformation("Verpackungseinheit")]
        public NiToVerpackungsEinheit VerpackungsEinheit { get; set; }

        [NaInnerToInformation("Lieferzeit")]
        public NiToLieferzeit Lieferzeit { get; set; }

        [NaInnerToInformation("Status")]
        public NiToStatus Status { get; set; }

        /// <summary>
        /// Carries no attribute, unlike the other members.
        /// </summary>
        public NiTkArtikel Tk { get; set; }

        public NcToArtikel()
            : base()
        {
            // Tk is set here, so it is non-null after construction unless assigned null later.
            Tk = new NcTkArtikel();
        }
    }
}
