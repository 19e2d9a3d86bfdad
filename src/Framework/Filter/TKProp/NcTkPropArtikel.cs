/*
 * Holds per-field switches for product transfer objects and applies them to the transfer-control
 * (Tk) status members of each product in a list. Every field group has two flags, a value flag and
 * an Anzeigen flag, and both start out true. TOsKonfigurieren checks the incoming object and runs
 * ToKonfigurieren on each product. When a product marks its slave list as included, it also runs
 * ToKonfigurieren on each slave product. ToKonfigurieren changes a group's Tk members only when
 * that group's Anzeigen flag is set, passing the current member status and the value flag to the
 * inherited TKSetzen.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Framework.General.Attribute;
using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;

namespace GalmeVio.Framework.Filter.TKProp
{
    public class NcTkPropArtikel : NcTkProp
    {
        /// <summary>
        /// Each field group pairs a value flag with an Anzeigen flag, and both default to true, so
        /// a fresh instance runs every group in ToKonfigurieren.
        /// </summary>
        private bool mBezeichnung = true;
        private bool mBezeichnungAnzeigen = true;
        private bool mMenge = true;
        private bool mMengeAnzeigen = true;
        private bool mGewicht = true;
        private bool mGewichtAnzeigen = true;
        /// <summary>
        /// Preis alone drives six Tk members in ToKonfigurieren: the gross and net prices, the
        /// gross and net special prices, the price list and the tax rate.
        /// </summary>
        private bool mPreis = true;
        private bool mPreisAnzeigen = true;
        private bool mBeschreibung = true;
        private bool mBeschreibungAnzeigen = true;
        private bool mKurzBeschreibung = true;
        private bool mKurzBeschreibungAnzeigen = true;
        private bool mEAN = true;
        private bool mEANAnzeigen = true;
        /// <summary>
        /// Bilder drives two Tk members together: the single Bild member and the Bilder collection
        /// member.
        /// </summary>
        private bool mBilder = true;
        private bool mBilderAnzeigen = true;
        private bool mKategorien = true;
        private bool mKategorienAnzeigen = true;
        private bool mEinheit = true;
        private bool mEinheitAnzeigen = true;
        private bool mHersteller = true;
        private bool mHerstellerAnzeigen = true;
        private bool mAttribute = true;
        private bool mAttributeAnzeigen = true;

        /// <summary>
        /// The value flags carry the field-information and setting attributes; the paired Anzeigen
        /// properties carry no attributes.
        /// </summary>
        [NaFeldInformation("Bezeichnung")]
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Anzeige)]
        public bool Bezeichnung
        {
            get { return mBezeichnung; }
            set { mBezeichnung = value; }
        }
        /// <summary>
        /// When this is false, ToKonfigurieren leaves Tk.Bezeichnung unchanged whatever Bezeichnung
        /// holds; each other Anzeigen property gates its own group the same way.
        /// </summary>
        public bool BezeichnungAnzeigen
        {
            get { return mBezeichnungAnzeigen; }
            set { mBezeichnungAnzeigen = value; }
        }

        [NaFeldInformation("Bestand")]
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Anzeige)]
        public bool Menge
        {
            get { return mMenge; }
            set { mMenge = value; }
        }
        public bool MengeAnzeigen
        {
            get { return mMengeAnzeigen; }
            set { mMengeAnzeigen = value; }
        }

        [NaFeldInformation("Gewicht")]
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Anzeige)]
        public bool Gewicht
        {
            get { return mGewicht; }
            set { mGewicht = value; }
        }
        public bool GewichtAnzeigen
        {
            get { return mGewichtAnzeigen; }
            set { mGewichtAnzeigen = value; }
        }

        [NaFeldInformation("Preis")]
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Anzeige)]
        public bool Preis
        {
            get { return mPreis; }
            set { mPreis = value; }
        }
        public bool PreisAnzeigen
        {
            get { return mPreisAnzeigen; }
            set { mPreisAnzeigen = value; }
        }

        [NaFeldInformation("Beschreibung")]
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Anzeige)]
        public bool Beschreibung
        {
            get { return mBeschreibung; }
            set { mBeschreibung = value; }
        }
        public bool BeschreibungAnzeigen
        {
            get { return mBeschreibungAnzeigen; }
            set { mBeschreibungAnzeigen = value; }
        }

        [NaFeldInformation("Kurzbeschreibung")]
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Anzeige)]
        public bool KurzBeschreibung
        {
            get { return mKurzBeschreibung; }
            set { mKurzBeschreibung = value; }
        }
        public bool KurzBeschreibungAnzeigen
        {
            get { return mKurzBeschreibungAnzeigen; }
            set { mKurzBeschreibungAnzeigen = value; }
        }

        [NaFeldInformation("EAN")]
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Anzeige)]
        public bool EAN
        {
            get { return mEAN; }
            set { mEAN = value; }
        }
        public bool EANAnzeigen
        {
            get { return mEANAnzeigen; }
            set { mEANAnzeigen = value; }
        }

        [NaFeldInformation("Bilder")]
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Anzeige)]
        public bool Bilder
        {
            get { return mBilder; }
            set { mBilder = value; }
        }
        public bool BilderAnzeigen
        {
            get { return mBilderAnzeigen; }
            set { mBilderAnzeigen = value; }
        }

        [NaFeldInformation("Kategorien")]
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Anzeige)]
        public bool Kategorien
        {
            get { return mKategorien; }
            set { mKategorien = value; }
        }
        public bool KategorienAnzeigen
        {
            get { return mKategorienAnzeigen; }
            set { mKategorienAnzeigen = value; }
        }

        [NaFeldInformation("Einheit")]
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Anzeige)]
        public bool Einheit
        {
            get { return mEinheit; }
            set { mEinheit = value; }
        }
        public bool EinheitAnzeigen
        {
            get { return mEinheitAnzeigen; }
            set { mEinheitAnzeigen = value; }
        }

        [NaFeldInformation("Hersteller")]
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Anzeige)]
        public bool Hersteller
        {
            get { return mHersteller; }
            set { mHersteller = value; }
        }
        public bool HerstellerAnzeigen
        {
            get { return mHerstellerAnzeigen; }
            set { mHerstellerAnzeigen = value; }
        }

        [NaFeldInformation("Attribute")]
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Anzeige)]
        public bool Attribute
        {
            get { return mAttribute; }
            set { mAttribute = value; }
        }
        public bool AttributeAnzeigen
        {
            get { return mAttributeAnzeigen; }
            set { mAttributeAnzeigen = value; }
        }


        #region C K O N S T R U K T O R

        /// <summary>
        /// Passes the process object to the base class; the flags keep their true defaults until
        /// set.
        /// </summary>
        public NcTkPropArtikel(NiVorgang pVorgang)
            : base(pVorgang)
        { }
        #endregion C K O N S T R U K T O R

        /// <summary>
        /// Takes the list as object, checks it, then configures each product and, where included,
        /// its slave products in place.
        /// </summary>
        public override void TOsKonfigurieren(Object pTOs)
        {
            // Null is rejected first because the GetType call below would otherwise throw a
            // NullReferenceException instead of this exception.
            if (pTOs == null)
                throw new NexArgumentException(null, "Null statt TOs zur Konfiguration übergeben!");
            // The check is exact type equality, so a class derived from List<NiToArtikel>, or any
            // other collection of products, is rejected too. An empty list passes and changes
            // nothing.
            if (pTOs.GetType() != typeof(List<NiToArtikel>))
                throw new NexArgumentException(null, "Keine Artikelliste zur Konfiguration übergeben!");
            // Each item and its Tk must be non-null, since both are dereferenced without checks.
            foreach (NiToArtikel vTo in (pTOs as List<NiToArtikel>))
            {
                ToKonfigurieren(vTo);
                // Slaves are configured only when the master's Tk marks SlaveArtikel as Ja and the
                // slave list exists. The slaves' own slave lists are not walked, so nesting goes
                // one level deep. Example: a master with Tk.SlaveArtikel = Ja and two slaves gives
                // three ToKonfigurieren calls.
                if (vTo.Tk.SlaveArtikel == NeToMemberStatus.Ja && (vTo.SlaveArtikel != null))
                    foreach (NiToArtikel vSlaveTo in vTo.SlaveArtikel)
                        ToKonfigurieren(vSlaveTo);
            }
        }

        /// <summary>
        /// Rewrites the status members of one product's Tk in place. Only Tk members are assigned;
        /// the product's own field values are left alone.
        /// </summary>
        private void ToKonfigurieren(NiToArtikel tmpTo)
        {
            #region B E Z E I C H N U N G

            // Every group follows this pattern. With the Anzeigen flag false, the member keeps
            // whatever status it had. With it true, the member becomes TKSetzen(current, value
            // flag). Example: BezeichnungAnzeigen true and Bezeichnung false pass Tk.Bezeichnung
            // and false to TKSetzen.
            if (BezeichnungAnzeigen)
                tmpTo.Tk.Bezeichnung = TKSetzen(tmpTo.Tk.Bezeichnung, Bezeichnung);

            #endregion B E Z E I C H N U N G
            #region M E N G E

            if (MengeAnzeigen)
                tmpTo.Tk.Menge = TKSetzen(tmpTo.Tk.Menge, Menge);

            #endregion M E N G E
            #region G E W I C H T

            if (GewichtAnzeigen)
                tmpTo.Tk.Gewicht = TKSetzen(tmpTo.Tk.Gewicht, Gewicht);

            #endregion G E W I C H T
            #region P R E I S

            if (PreisAnzeigen)
            {
                // One switch feeds all six price-related members, so they cannot be set apart
                // here. With PreisAnzeigen true and Preis false, each of the six gets
                // TKSetzen(current, false).
                tmpTo.Tk.Bruttopreis = TKSetzen(tmpTo.Tk.Bruttopreis, Preis);
                tmpTo.Tk.Nettopreis = TKSetzen(tmpTo.Tk.Nettopreis, Preis);
                tmpTo.Tk.Preise = TKSetzen(tmpTo.Tk.Preise, Preis);
                tmpTo.Tk.Steuersatz = TKSetzen(tmpTo.Tk.Steuersatz, Preis);
                tmpTo.Tk.BruttoSonderpreis = TKSetzen(tmpTo.Tk.BruttoSonderpreis, Preis);
                tmpTo.Tk.NettoSonderpreis = TKSetzen(tmpTo.Tk.NettoSonderpreis, Preis);
            }
            #endregion P R E I S
            #region B E S C H R E I B U N G

            if (BeschreibungAnzeigen)
                tmpTo.Tk.Beschreibung = TKSetzen(tmpTo.Tk.Beschreibung, Beschreibung);

            #endregion B E S C H R E I B U N G
            #region K U R Z B E S C H R E I B U N G

            if (KurzBeschreibungAnzeigen)
                tmpTo.Tk.KurzBeschreibung = TKSetzen(tmpTo.Tk.KurzBeschreibung, KurzBeschreibung);

            #endregion K U R Z B E S C H R E I B U N G
            #region E A N

            if (EANAnzeigen)
                tmpTo.Tk.EAN = TKSetzen(tmpTo.Tk.EAN, EAN);

            #endregion E A N
            #region B I L D E R

            if (BilderAnzeigen)
            {
                // Bild and Bilder are always set together from the same Bilder flag.
                tmpTo.Tk.Bild = TKSetzen(tmpTo.Tk.Bild, Bilder);
                tmpTo.Tk.Bilder = TKSetzen(tmpTo.Tk.Bilder, Bilder);
            }
            #endregion B I L D E R
            #region K A T E G O R I E N

            if (KategorienAnzeigen)
                tmpTo.Tk.Kategorien = TKSetzen(tmpTo.Tk.Kategorien, Kategorien);

            #endregion K A T E G O R I E N
            #region E I N H E I T

            if (EinheitAnzeigen)
                tmpTo.Tk.Einheit = TKSetzen(tmpTo.Tk.Einheit, Einheit);

            #endregion E I N H E I T
            #region H E R S T E L L E R

            if (HerstellerAnzeigen)
                tmpTo.Tk.Hersteller = TKSetzen(tmpTo.Tk.Hersteller, Hersteller);

            #endregion H E R S T E L L E R
            #region A T T R I B U T E

            // Group order does not matter, since each group writes its own distinct Tk members.
            if (AttributeAnzeigen)
                tmpTo.Tk.Attribute = TKSetzen(tmpTo.Tk.Attribute, Attribute);

            #endregion A T T R I B U T E
        }
    }
}
