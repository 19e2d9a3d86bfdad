/*
 * Article transfer object: identifying strings, prices and tax rate as doubles, and references to
 * related transfer objects such as the manufacturer, unit, status and delivery time. Lists hold
 * the parts that can have many values: images, slave articles, price tiers, categories,
 * attributes, suppliers and documents.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.TKs;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TOs
{
    public interface NiToArtikel : NiTo
    {
        String ArtikelNr { get; set; }
        String Bezeichnung { get; set; }
        String EAN { get; set; }
        Double Nettopreis { get; set; }
        Double Bruttopreis { get; set; }
        Double NettoSonderpreis { get; set; }
        Double BruttoSonderpreis { get; set; }
        Double Steuersatz { get; set; }
        NiToHersteller Hersteller { get; set; }
        /// <summary>
        /// Bild holds a single image alongside the Bilder list.
        /// </summary>
        NiToBild Bild { get; set; }
        List<NiToBild> Bilder { get; set; }
        /// <summary>
        /// SlaveArtikel nests further NiToArtikel objects, so an article can contain other
        /// articles.
        /// </summary>
        List<NiToArtikel> SlaveArtikel { get; set; }
        List<NiToArtikelPreis> Preise { get; set; }
        List<NiToArtikelKategorie> Kategorien { get; set; }
        List<NiToArtikelAttribut> Attribute { get; set; }
        List<NiToLieferant> Lieferanten { get; set; }
        List<NiToDokument> Dokumente { get; set; }
        NiToEinheit Einheit { get; set; }
        NiToVerpackungsEinheit VerpackungsEinheit { get; set; }
        NiToLieferzeit Lieferzeit { get; set; }
        NiToStatus Status { get; set; }
        NiTkArtikel Tk { get; set; }
    }
}
