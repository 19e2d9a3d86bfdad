/*
 * Transfer mask for articles, in which each NeTkMaske property states whether a filter does not
 * support, optionally offers or requires one article field. TKsKonfigurieren walks the given
 * articles and their direct slave articles. For each article it rebuilds the transfer status
 * object from the saved original, and then TKSetzen decides field by field whether each member
 * stays valid or becomes Keine. That decision combines the mask value with the matching Boolean
 * switch on the lazily created NcTkArtikelMaskeProp.
 */
using System;
using System.Collections.Generic;

using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.General.Attribute;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;

using GalmeVio.Framework.Filter.TKs;

namespace GalmeVio.Framework.Filter.TKMaske
{
    public class NcTkArtikelMaske:NcTkMaske
    {
        private NcTkArtikelMaskeProp mTkArtikelMaskeProp;

        #region Angebotsmaske

        public NeTkMaske Bezeichnung
        { get; set; }

        public NeTkMaske Beschreibung
        { get; set; }

        /// <summary>
        /// AktiveElementeAbrufen lists a field that carries this attribute under the attribute's
        /// display name instead of the property name.
        /// </summary>
        [NaFeldInformation("Kurzbeschreibung")]
        public NeTkMaske KurzBeschreibung
        { get; set; }

        public NeTkMaske EAN
        { get; set; }

        [NaFeldInformation("Artikel-Nr.")]
        public NeTkMaske ArtikelNr
        { get; set; }

        /// <summary>
        /// Controls both the net and the gross standard price of the transfer status.
        /// </summary>
        public NeTkMaske Standardpreis
        { get; set; }

        /// <summary>
        /// Controls both the net and the gross special price.
        /// </summary>
        public NeTkMaske Sonderpreise
        { get; set; }

        public NeTkMaske Staffelpreise
        { get; set; }

        public NeTkMaske Menge
        { get; set; }

        public NeTkMaske Gewicht
        { get; set; }

        public NeTkMaske Kategorien
        { get; set; }

        public NeTkMaske Einheit
        { get; set; }

        public NeTkMaske Verpackungseinheit
        { get; set; }

        public NeTkMaske Hersteller
        { get; set; }

        /// <summary>
        /// Controls both the single image member Bild and the image list Bilder.
        /// </summary>
        public NeTkMaske Bilder
        { get; set; }

        public NeTkMaske Lieferzeit
        { get; set; }

        public NeTkMaske Lagerorte
        { get; set; }

        public NeTkMaske Schlagworte
        { get; set; }

        public NeTkMaske Dokumente
        { get; set; }

        public NeTkMaske Attribute
        { get; set; }

        public NeTkMaske URLs
        { get; set; }
        #endregion

        #region Get&Set
        public override NcTkMaskeProp TkMaskeProp
        {
            get
            {
                // Created once, on first access, with the value Automatisiert has at that moment,
                // and changing Automatisiert later does not rebuild it. Because Clone copies
                // shallowly, a mask cloned after this point shares the same object.
                if (mTkArtikelMaskeProp == null)
                {
                    mTkArtikelMaskeProp = new NcTkArtikelMaskeProp(Vorgang, this.Automatisiert);
                }

                return mTkArtikelMaskeProp;
            }
            
        }
        #endregion
        #region Construktoren
        /// <param name="pVorgang">Wichtig! Voraussetzung für Reflexion auf Durchgänge!</param>
        public NcTkArtikelMaske(NiVorgang pVorgang):base (pVorgang, true)
        {
            // This constructor always passes true for Automatisiert, and both constructors then
            // reset every field.
            Initialisieren();
        }

        /// <param name="pVorgang">Wichtig! Voraussetzung für Reflexion auf Durchgänge!</param>
        public NcTkArtikelMaske(NiVorgang pVorgang, Boolean pAutomatisiert)
            : base(pVorgang, pAutomatisiert)
        {
            Initialisieren();
        }

        /// <summary>
        /// Every field starts as NichtUnterstuetzt, so a field only counts once a filter or
        /// NcTkMaskenKonfigurator raises it. The configurator relies on this when it creates a
        /// fresh mask and sets only the fields both sides support.
        /// </summary>
        private void Initialisieren()
        {
            // Artikelbasis
            this.Bezeichnung = NeTkMaske.NichtUnterstuetzt;
            this.Beschreibung = NeTkMaske.NichtUnterstuetzt;
            this.KurzBeschreibung = NeTkMaske.NichtUnterstuetzt;
            this.EAN = NeTkMaske.NichtUnterstuetzt;
            this.ArtikelNr = NeTkMaske.NichtUnterstuetzt;

            // Preise und Mengen
            this.Standardpreis = NeTkMaske.NichtUnterstuetzt;
            this.Sonderpreise = NeTkMaske.NichtUnterstuetzt;
            this.Staffelpreise = NeTkMaske.NichtUnterstuetzt;
            this.Menge = NeTkMaske.NichtUnterstuetzt;
            this.Gewicht = NeTkMaske.NichtUnterstuetzt;
            this.Kategorien = NeTkMaske.NichtUnterstuetzt;

            // Artikelinfo
            this.Einheit = NeTkMaske.NichtUnterstuetzt;
            this.Verpackungseinheit = NeTkMaske.NichtUnterstuetzt;
            this.Hersteller = NeTkMaske.NichtUnterstuetzt;
            this.Bilder = NeTkMaske.NichtUnterstuetzt;
            this.Lieferzeit = NeTkMaske.NichtUnterstuetzt;
            this.Lagerorte = NeTkMaske.NichtUnterstuetzt;        

            // Artikelzusätzliche Daten
            this.Schlagworte = NeTkMaske.NichtUnterstuetzt;
            this.Dokumente = NeTkMaske.NichtUnterstuetzt;
            this.Attribute = NeTkMaske.NichtUnterstuetzt;
            this.URLs = NeTkMaske.NichtUnterstuetzt;
        }
        #endregion

        /// <summary>
        /// Konfiguriert die export-Artikel-TKs
        /// </summary>
        /// <param name="pTOs"></param>
        /// <param name="pTKMaske"></param>
        public override void TKsKonfigurieren(List<NiTo> pTOs, NiTkMaske pTKMaske)
        {
            // The cast works because the getter always creates an NcTkArtikelMaskeProp. Every
            // element of pTOs must be an NiToArtikel, or the foreach conversion throws.
            NcTkArtikelMaskeProp loTkMaskeProp = (NcTkArtikelMaskeProp)this.TkMaskeProp;

            foreach (NiToArtikel loToArtikel in pTOs)
            {
                TKKonfigurieren(loToArtikel, loTkMaskeProp);

                // Slave-Artikel konfigurieren
                if (loToArtikel.Tk.SlaveArtikel == NeToMemberStatus.Gueltig && loToArtikel.SlaveArtikel != null && loToArtikel.SlaveArtikel.Count > 0)
                {
                    // Slave articles are configured only when their member status is Gueltig and
                    // the list is not empty. Only one level is visited, so slaves of slaves are
                    // not configured.
                    foreach (NiToArtikel loChildArtikel in loToArtikel.SlaveArtikel)
                    {
                        TKKonfigurieren(loChildArtikel, loTkMaskeProp);
                    }
                }
            }
        }

        /// <param name="pToArtikel"></param>
        /// <param name="pTkMaskeProp"></param>
        private void TKKonfigurieren(NiToArtikel pToArtikel, NcTkArtikelMaskeProp pTkMaskeProp)
        {
            // da beim ersten Aufruf das OrgTK noch nicht gesetzt ist, muss die Aktion in diesem Fall verzögert werden.
            if ((pToArtikel.Tk as NiTk).OriginalTk == null)
            {
                // On the first call, the current status object is copied into a new NcTkArtikel
                // and stored as OriginalTk. The current object itself is then masked below, while
                // the copy keeps the unmasked statuses.
                NiTk loTKTarget = new NcTkArtikel();
                (pToArtikel.Tk as NiTk).Clone(ref loTKTarget);

                (pToArtikel.Tk as NiTk).OriginalTk = (NiTkArtikel)loTKTarget;
            }
            else
            {
                // On later calls, a fresh copy built from OriginalTk replaces the current status
                // object, so masking always starts from the original statuses. Without this, a
                // member set to Keine by an earlier mask would stay Keine, because TKSetzen passes
                // non-Gueltig values through unchanged.
                NiTk loTKTarget = new NcTkArtikel();
                (pToArtikel.Tk as NiTk).OriginalTk.Clone(ref loTKTarget);
                // The copy points back to the same original, so the next call can restore from it
                // again.
                loTKTarget.OriginalTk = (pToArtikel.Tk as NiTk).OriginalTk;
                pToArtikel.Tk = (NiTkArtikel)loTKTarget;
            }

            // A member keeps its status unless it is Gueltig, in which case the mask value and the
            // prop switch decide.
            pToArtikel.Tk.Bezeichnung = TKSetzen(this.Bezeichnung, pTkMaskeProp.Bezeichnung, pToArtikel.Tk.Bezeichnung);
            pToArtikel.Tk.Beschreibung = TKSetzen(this.Beschreibung, pTkMaskeProp.Beschreibung, pToArtikel.Tk.Beschreibung);
            pToArtikel.Tk.KurzBeschreibung = TKSetzen(this.KurzBeschreibung, pTkMaskeProp.KurzBeschreibung, pToArtikel.Tk.KurzBeschreibung);
            pToArtikel.Tk.ArtikelNr = TKSetzen(this.ArtikelNr, pTkMaskeProp.ArtikelNr, pToArtikel.Tk.ArtikelNr);
            pToArtikel.Tk.EAN = TKSetzen(this.EAN, pTkMaskeProp.EAN, pToArtikel.Tk.EAN);
            pToArtikel.Tk.Nettopreis = TKSetzen(this.Standardpreis, pTkMaskeProp.Standardpreis, pToArtikel.Tk.Nettopreis);
            pToArtikel.Tk.Bruttopreis = TKSetzen(this.Standardpreis, pTkMaskeProp.Standardpreis, pToArtikel.Tk.Bruttopreis);
            pToArtikel.Tk.NettoSonderpreis = TKSetzen(this.Sonderpreise, pTkMaskeProp.Sonderpreise, pToArtikel.Tk.NettoSonderpreis);
            pToArtikel.Tk.BruttoSonderpreis = TKSetzen(this.Sonderpreise, pTkMaskeProp.Sonderpreise, pToArtikel.Tk.BruttoSonderpreis);
            pToArtikel.Tk.Preise = TKSetzen(this.Staffelpreise, pTkMaskeProp.Staffelpreise, pToArtikel.Tk.Preise);
            pToArtikel.Tk.Menge = TKSetzen(this.Menge, pTkMaskeProp.Menge, pToArtikel.Tk.Menge);
            pToArtikel.Tk.Gewicht = TKSetzen(this.Gewicht, pTkMaskeProp.Gewicht, pToArtikel.Tk.Gewicht);
            pToArtikel.Tk.Kategorien = TKSetzen(this.Kategorien, pTkMaskeProp.Kategorien, pToArtikel.Tk.Kategorien);
            pToArtikel.Tk.Einheit = TKSetzen(this.Einheit, pTkMaskeProp.Einheit, pToArtikel.Tk.Einheit);
            pToArtikel.Tk.VerpackungsEinheit = TKSetzen(this.Verpackungseinheit, pTkMaskeProp.Verpackungseinheit, pToArtikel.Tk.VerpackungsEinheit);
            pToArtikel.Tk.Hersteller = TKSetzen(this.Hersteller, pTkMaskeProp.Hersteller, pToArtikel.Tk.Hersteller);
            pToArtikel.Tk.Bild = TKSetzen(this.Bilder, pTkMaskeProp.Bilder, pToArtikel.Tk.Bild);
            pToArtikel.Tk.Bilder = TKSetzen(this.Bilder, pTkMaskeProp.Bilder, pToArtikel.Tk.Bilder);
            pToArtikel.Tk.Lieferzeit = TKSetzen(this.Lieferzeit, pTkMaskeProp.Lieferzeit, pToArtikel.Tk.Lieferzeit);
            pToArtikel.Tk.Lagerorte = TKSetzen(this.Lagerorte, pTkMaskeProp.Lagerorte, pToArtikel.Tk.Lagerorte);
            pToArtikel.Tk.Schlagworte = TKSetzen(this.Schlagworte, pTkMaskeProp.Schlagworte, pToArtikel.Tk.Schlagworte);
            pToArtikel.Tk.Dokumente = TKSetzen(this.Dokumente, pTkMaskeProp.Dokumente, pToArtikel.Tk.Dokumente);
            pToArtikel.Tk.Attribute = TKSetzen(this.Attribute, pTkMaskeProp.Attribute, pToArtikel.Tk.Attribute);
            pToArtikel.Tk.URLs = TKSetzen(this.URLs, pTkMaskeProp.URLs, pToArtikel.Tk.URLs);
        }

        /// <param name="pTkMaske"></param>
        /// <param name="TkMaskeProp"></param>
        /// <param name="pAktuellerMemberStatus"></param>
        /// <returns></returns>
        private NeToMemberStatus TKSetzen(NeTkMaske pTkMaske, Boolean TkMaskeProp, NeToMemberStatus pAktuellerMemberStatus)
        {
            // Any status other than Gueltig is returned untouched, so masking can only turn valid
            // members into Keine and never revive them.
            if (pAktuellerMemberStatus != NeToMemberStatus.Gueltig)
            {
                // wenn schon ungültig dann direkt zurückgeben
                return pAktuellerMemberStatus;
            }

            // For a Gueltig member, NichtUnterstuetzt gives Keine whatever the switch says, and
            // Optional with the switch false gives Keine. Optional with the switch true, or any
            // other mask value such as Pflicht, stays Gueltig.
            if (pTkMaske == NeTkMaske.NichtUnterstuetzt)
            {
                return NeToMemberStatus.Keine;
            }
            else if (pTkMaske == NeTkMaske.Optional && !TkMaskeProp)
            {
                return NeToMemberStatus.Keine;
            }
            else
            {
                return NeToMemberStatus.Gueltig;
            }
        }
    }
}
