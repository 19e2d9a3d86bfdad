/*
 * Transfer-control flags for an order line, with one NeToMemberStatus per field: the product data,
 * the prices and discounts, the dimensions, the slave products, the external line number and ten
 * free fields. The class holds no logic beyond its properties and the New factory.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkBestellPosition : NcTk, NiTkBestellPosition
    {
        #region M E M B E R

        public NeToMemberStatus ArtikelNr { get; set; }

        public NeToMemberStatus Bezeichnung { get; set; }

        public NeToMemberStatus Menge { get; set; }

        public NeToMemberStatus Einheit { get; set; }

        public NeToMemberStatus Steuersatz { get; set; }

        public NeToMemberStatus Gewicht { get; set; }

        public NeToMemberStatus Hoehe { get; set; }

        public NeToMemberStatus Breite { get; set; }

        public NeToMemberStatus Nettorabatt { get; set; }

        public NeToMemberStatus Bruttorabatt { get; set; }

        public NeToMemberStatus Nettopreis { get; set; }

        public NeToMemberStatus Bruttopreis { get; set; }

        public NeToMemberStatus EAN { get; set; }

        public NeToMemberStatus KurzBeschreibung { get; set; }

        public NeToMemberStatus Beschreibung { get; set; }

        public NeToMemberStatus Gruppe { get; set; }

        public NeToMemberStatus Bilder { get; set; }

        /// <summary>
        /// Flag for the line's slave products. NcTkPropArtikel reads the same-named product flag
        /// against Ja before it walks slave products; this order-line flag is not read in the code
        /// here.
        /// </summary>
        public NeToMemberStatus SlaveArtikel { get; set; }

        public NeToMemberStatus AuftragsPositionNrExtern { get; set; }

        /// <summary>
        /// Freifeld1 through Freifeld10 are independent flags, one for each numbered free field,
        /// and are not linked to one another.
        /// </summary>
        public NeToMemberStatus Freifeld1 { get; set; }

        public NeToMemberStatus Freifeld2 { get; set; }

        public NeToMemberStatus Freifeld3 { get; set; }

        public NeToMemberStatus Freifeld4 { get; set; }

        public NeToMemberStatus Freifeld5 { get; set; }

        public NeToMemberStatus Freifeld6 { get; set; }

        public NeToMemberStatus Freifeld7 { get; set; }

        public NeToMemberStatus Freifeld8 { get; set; }

        public NeToMemberStatus Freifeld9 { get; set; }

        public NeToMemberStatus Freifeld10 { get; set; }

        #endregion M E M B E R

        public NcTkBestellPosition()
        { }

        public override NiTk New()
        {
            // Returns a fresh order-line flag set of this concrete type, so a caller can build a
            // new set without knowing the class.
            return new NcTkBestellPosition();
        }
    }
}
