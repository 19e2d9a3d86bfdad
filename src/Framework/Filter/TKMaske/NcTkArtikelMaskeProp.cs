/*
 * Holds one Boolean per product field for a screen, each read through EigenschaftLaden with true
 * and written through EigenschaftGeandert, under the same NaEinstellung user-setting attribute as
 * the base flag. On construction, unless AltdatenUebernommen is already true, it loads an
 * NcTkPropArtikel for the same Vorgang, copies over the fields that the older set had switched
 * off, and then sets the flag. The transfer can only turn flags off, never on, and fields without
 * a counterpart in the older set are left alone.
 */
using System;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.Filter.TKProp;
using GalmeVio.Framework.General.Attribute;
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.Filter.TKMaske
{
    public class NcTkArtikelMaskeProp : NcTkMaskeProp
    {
        #region Eigenschaften

        /// <summary>
        /// The getter passes true, where the base AltdatenUebernommen passes false. The transfer
        /// clears this flag only when the older set offered Bezeichnung and had it deselected.
        /// </summary>
        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean Bezeichnung
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => Bezeichnung);
            }
            set
            {
                this.EigenschaftGeandert(() => Bezeichnung, value);
            }
        }

        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean Beschreibung
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => Beschreibung);
            }
            set
            {
                this.EigenschaftGeandert(() => Beschreibung, value);
            }
        }

        /// <summary>
        /// KurzBeschreibung follows its own older pair, KurzBeschreibungAnzeigen and
        /// KurzBeschreibung, independently of Beschreibung.
        /// </summary>
        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean KurzBeschreibung
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => KurzBeschreibung);
            }
            set
            {
                this.EigenschaftGeandert(() => KurzBeschreibung, value);
            }
        }

        /// <summary>
        /// EAN is cleared by the transfer only if the older EANAnzeigen is true and the older EAN
        /// is false.
        /// </summary>
        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean EAN
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => EAN);
            }
            set
            {
                this.EigenschaftGeandert(() => EAN, value);
            }
        }

        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean ArtikelNr
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => ArtikelNr);
            }
            set
            {
                this.EigenschaftGeandert(() => ArtikelNr, value);
            }
        }

        /// <summary>
        /// Standardpreis, Sonderpreise and Staffelpreise have no separate counterparts in the older
        /// set. All three follow its single Preis flag, so the transfer either switches all three
        /// off together or touches none of them.
        /// </summary>
        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean Standardpreis
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => Standardpreis);
            }
            set
            {
                this.EigenschaftGeandert(() => Standardpreis, value);
            }
        }

        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean Sonderpreise
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => Sonderpreise);
            }
            set
            {
                this.EigenschaftGeandert(() => Sonderpreise, value);
            }
        }

        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean Staffelpreise
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => Staffelpreise);
            }
            set
            {
                this.EigenschaftGeandert(() => Staffelpreise, value);
            }
        }

        /// <summary>
        /// Menge and Gewicht each follow the same rule: cleared only when the older set both
        /// offered and deselected them.
        /// </summary>
        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean Menge
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => Menge);
            }
            set
            {
                this.EigenschaftGeandert(() => Menge, value);
            }
        }

        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean Gewicht
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => Gewicht);
            }
            set
            {
                this.EigenschaftGeandert(() => Gewicht, value);
            }
        }

        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean Kategorien
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => Kategorien);
            }
            set
            {
                this.EigenschaftGeandert(() => Kategorien, value);
            }
        }

        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean Einheit
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => Einheit);
            }
            set
            {
                this.EigenschaftGeandert(() => Einheit, value);
            }
        }

        /// <summary>
        /// Verpackungseinheit, Lieferzeit, Lagerorte, Schlagworte, Dokumente and URLs have no
        /// counterpart in the older set, so the transfer never changes them.
        /// </summary>
        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean Verpackungseinheit
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => Verpackungseinheit);
            }
            set
            {
                this.EigenschaftGeandert(() => Verpackungseinheit, value);
            }
        }

        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean Hersteller
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => Hersteller);
            }
            set
            {
                this.EigenschaftGeandert(() => Hersteller, value);
            }
        }

        /// <summary>
        /// Bilder is cleared only through the older BilderAnzeigen and Bilder pair, like the fields
        /// above it.
        /// </summary>
        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean Bilder
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => Bilder);
            }
            set
            {
                this.EigenschaftGeandert(() => Bilder, value);
            }
        }

        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean Lieferzeit
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => Lieferzeit);
            }
            set
            {
                this.EigenschaftGeandert(() => Lieferzeit, value);
            }
        }

        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean Lagerorte
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => Lagerorte);
            }
            set
            {
                this.EigenschaftGeandert(() => Lagerorte, value);
            }
        }

        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean Schlagworte
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => Schlagworte);
            }
            set
            {
                this.EigenschaftGeandert(() => Schlagworte, value);
            }
        }

        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean Dokumente
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => Dokumente);
            }
            set
            {
                this.EigenschaftGeandert(() => Dokumente, value);
            }
        }

        /// <summary>
        /// Attribute is the last flag the transfer touches; it is cleared only when the older
        /// AttributeAnzeigen is true and the older Attribute is false.
        /// </summary>
        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean Attribute
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => Attribute);
            }
            set
            {
                this.EigenschaftGeandert(() => Attribute, value);
            }
        }

        /// <summary>
        /// Like Verpackungseinheit, URLs is never changed by the transfer.
        /// </summary>
        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean URLs
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(true, () => URLs);
            }
            set
            {
                this.EigenschaftGeandert(() => URLs, value);
            }
        }

        #endregion

        #region Konstruktoren

        /// <summary>
        /// The base constructor has already run when this body starts, so Vorgang and the base flag
        /// are available to the check and the transfer below.
        /// </summary>
        public NcTkArtikelMaskeProp(NiVorgang pVorgang, Boolean pAutomatisiert)
            : base(pVorgang, pAutomatisiert)
        {
            if (!AltdatenUebernommen)
            {
                AltdatenUebernehmen();
                // The flag is set only after AltdatenUebernehmen returns. If the transfer throws,
                // the exception leaves the constructor and the flag is never written as true.
                AltdatenUebernommen = true;
            }
        }

        #endregion

        #region private Methoden

        /// <summary>
        /// Reads the older settings for the same Vorgang and switches off each flag whose
        /// counterpart was offered (its ...Anzeigen flag true) but deselected. Every other flag
        /// keeps whatever its getter returns.
        /// </summary>
        private void AltdatenUebernehmen()
        {
            NcTkPropArtikel nTkProp = new NcTkPropArtikel(Vorgang);
            // EinstellungenLaden must run before any of the older flags below are read.
            nTkProp.EinstellungenLaden();

            #region TkMaske Artikel übernehmen... wenn nicht überflüssig...

            // Example: BezeichnungAnzeigen true and Bezeichnung false give Bezeichnung = false.
            // BezeichnungAnzeigen false leaves Bezeichnung untouched even if the older Bezeichnung
            // was false, and an older Bezeichnung of true never changes anything.
            if (nTkProp.BezeichnungAnzeigen && !nTkProp.Bezeichnung)
                Bezeichnung = false;
            if (nTkProp.MengeAnzeigen && !nTkProp.Menge)
                Menge = false;
            if (nTkProp.GewichtAnzeigen && !nTkProp.Gewicht)
                Gewicht = false;
            // One older pair, PreisAnzeigen and Preis, drives all three price flags.
            if (nTkProp.PreisAnzeigen && !nTkProp.Preis)
            {
                Standardpreis = false;
                Staffelpreise = false;
                Sonderpreise = false;
            }
            if (nTkProp.BeschreibungAnzeigen && !nTkProp.Beschreibung)
                Beschreibung = false;
            if (nTkProp.KurzBeschreibungAnzeigen && !nTkProp.KurzBeschreibung)
                KurzBeschreibung = false;
            if (nTkProp.EANAnzeigen && !nTkProp.EAN)
                EAN = false;
            if (nTkProp.BilderAnzeigen && !nTkProp.Bilder)
                Bilder = false;
            if (nTkProp.KategorienAnzeigen && !nTkProp.Kategorien)
                Kategorien = false;
            if (nTkProp.EinheitAnzeigen && !nTkProp.Einheit)
                Einheit = false;
            if (nTkProp.HerstellerAnzeigen && !nTkProp.Hersteller)
                Hersteller = false;
            if (nTkProp.AttributeAnzeigen && !nTkProp.Attribute)
                Attribute = false;
            #endregion
        }

        #endregion
    }
}
