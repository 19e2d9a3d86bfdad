/*
 * Abstract base for booking import models: derived classes supply the import, automatic and manual
 * assignment and the already-posted check, while this class offers shared helpers.
 * IdentifikationsNrErmitteln collects candidate identification numbers from a booking's payment
 * reference. These are either digit runs with dates and times stripped, the whole trimmed text, or
 * matches of a given pattern. Manually set transaction and order numbers are then appended.
 * BuchungZuordnenStarten hands bookings by reference to any subscribed view.
 */
using GalmeVio.Filter.Buchungen.Export;
using GalmeVio.Filter.Buchungen.Import;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using GalmeVio.Filter;
using GalmeVio.Filter.Import;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.GUI.Steuerelemente;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Common.Enumerations;



namespace GalmeVio.Framework.Filter.Import.Buchungen
{
    public abstract class NcBuchungenImportFilterModel : NcImportFilterModel
    {

        /// <summary>
        /// The list is passed by ref, so a handler may replace it and the raiser's variable
        /// follows.
        /// </summary>
        public delegate void NdBuchungenZuordnenStarten(ref IList<NiToBuchung> pBuchungen, Control pParentControl);
        public event NdBuchungenZuordnenStarten BuchungenZuordnenStartenEvent;

        public NcBuchungenImportFilterModel(NiVorgang pVorgang, NiBuchungenImportFilter pImportFilter, NiBuchungenExportFilter pExportFilter) : base(pVorgang, pImportFilter, pExportFilter)
        {
        }

        //----------------------------------------
        /// <summary>
        /// Startet den Einzelimport der Buchungen in die Datenbasis.
        /// </summary>
        /// <param name="pTosBuchungen">Buchung-Tos, die importiert werden sollen</param>
        /// <param name="pNurKomplettImportieren">bool zeigt an, ob nur vollständig zuordenbare Datensätze importiert werden sollen.</param>
        /// <returns>Buchungen, die nicht eingetragen werden konnten.</returns>
        public abstract IList<NiToBuchung> BuchungenImportieren(IList<NiToBuchung> pTosBuchungen, bool pNurKomplettImportieren);

        //----------------------------------------
        public abstract void AuftragAutomatischZuordnen(NiToBuchung pBuchung);

        //----------------------------------------
        public abstract void AuftraegeManuellZuordnen(IList<NiToBuchung> pBuchung, Control pParentControl);

        public abstract bool BuchungBereitsGebucht(NiToBuchung pBuchung);

        /// <summary>
        /// Only the payment reference is searched, and each number is added once, in order of
        /// discovery. Example: with only digit search and reference search on, "Auftrag 4711-02 vom
        /// 15.03.2023" gives 4711, 02 and 4711-02. A manually set order number of 4711 then adds
        /// nothing new.
        /// </summary>
        protected virtual IList<string> IdentifikationsNrErmitteln(NiToBuchung pBuchung, bool pSucheImBetreff, bool pSucheImVerwendungszweck,
            bool pBeliebigeZahlenSuchen, bool pSuchmusterVerwenden, string pSuchmuster
        )
        {
            IList<string> mIdentifikationsNr = new List<string>();
            if (pBeliebigeZahlenSuchen)
            {
                if (pSucheImVerwendungszweck)
                    BeliebigeZahlenSuchen(ref mIdentifikationsNr, pBuchung.Verwendungszweck);
            }
            // With neither search mode on, the whole trimmed reference becomes one candidate, so "
            // RE 123 " becomes "RE 123"; no duplicate check is needed because the list is still
            // empty here.
            if (!pBeliebigeZahlenSuchen && !pSuchmusterVerwenden)
            {
                if (pSucheImVerwendungszweck)
                    mIdentifikationsNr.Add(pBuchung.Verwendungszweck.Trim());
            }
            // The flags are checked independently, so pattern search can run in addition to the
            // digit search.
            if (pSuchmusterVerwenden)
            {
                if (pSucheImVerwendungszweck)
                    NachSuchmusterSuchen(ref mIdentifikationsNr, pSuchmuster,
                                        pBuchung.Verwendungszweck);
            }
            // Transaction and order numbers marked Manuell are added after the text results when
            // they are non-empty and not already present, so search hits come first.
            if (pBuchung.Tk.TransaktionsID == NeToMemberStatus.Manuell && !String.IsNullOrEmpty(pBuchung.TransaktionsID))
                if (!mIdentifikationsNr.Contains(pBuchung.TransaktionsID))
                    mIdentifikationsNr.Add(pBuchung.TransaktionsID);
            if (pBuchung.Tk.AuftragsNr == NeToMemberStatus.Manuell && !String.IsNullOrEmpty(pBuchung.AuftragsNr))
                if (!mIdentifikationsNr.Contains(pBuchung.AuftragsNr))
                    mIdentifikationsNr.Add(pBuchung.AuftragsNr);
            return mIdentifikationsNr;
        }

        private void BeliebigeZahlenSuchen(ref IList<string> pIdentifikationsNr, string pText)
        {
            // Dates are cut out first and then times, so their digits are not taken as
            // identification numbers.
            string mText = pText;
            string mTag = @"(0[1-9])|([12][0-9])|(3[01])";
            string mMonat = @"(0[1-9])|(1[0-2])";
            string mJahr = @"((19[0-9])|(20[0-9]))[0-9]";
            // Matches dd.mm.yyyy with years from 1900 to 2099; for example, 15.03.2023 is found,
            // and Replace then removes every occurrence of that exact text.
            string mDatum = String.Format(@"({0})\.({1})\.({2})", mTag, mMonat, mJahr);
            Regex mRexDatum = new Regex(mDatum);
            MatchCollection mMatchesDatum = mRexDatum.Matches(pText);
            foreach (Match mMatchDatum in mMatchesDatum)
                mText = mText.Replace(mMatchDatum.Value, "");

            string mStunde = @"[012][0-9]";
            string mMinute = @"[012345][0-9]";
            // A time needs a trailing space, so "14.30 " in "um 14.30 Uhr" is removed, but a time
            // at the very end of the text stays; times are sought in the text that already has its
            // dates removed.
            string mZeit = String.Format(@"({0})\.({1}) ", mStunde, mMinute);
            Regex mRexZeit = new Regex(mZeit);
            MatchCollection mMatchesZeit = mRexZeit.Matches(mText);
            foreach (Match mMatchZeit in mMatchesZeit)
                mText = mText.Replace(mMatchZeit.Value, "");

            // The first pass adds each run of plain digits.
            Regex mRexBeliebigeZahlen = new Regex(@"[0-9]+");
            MatchCollection mMatchesBeliebigeZahlen = mRexBeliebigeZahlen.Matches(mText);
            foreach (Match mMatchBeliebigeZahl in mMatchesBeliebigeZahlen)
            {
                if (!pIdentifikationsNr.Contains(mMatchBeliebigeZahl.Value))
                    pIdentifikationsNr.Add(mMatchBeliebigeZahl.Value);
            }
            // The second pass also allows hyphens, so "4711-02" adds 4711-02 here after 4711 and
            // 02 from the first pass; a run without a hyphen repeats a first-pass value and is
            // skipped.
            mRexBeliebigeZahlen = new Regex(@"[0-9\-]+");
            mMatchesBeliebigeZahlen = mRexBeliebigeZahlen.Matches(mText);
            foreach (Match mMatchBeliebigeZahl in mMatchesBeliebigeZahlen)
            {
                if (!pIdentifikationsNr.Contains(mMatchBeliebigeZahl.Value))
                    pIdentifikationsNr.Add(mMatchBeliebigeZahl.Value);
            }
        }

        private void NachSuchmusterSuchen(ref IList<string> pIdentifikationsNr, string pSuchmuster, string pText)
        {
            // The pattern is compiled on every call; an invalid pattern makes the Regex
            // constructor throw ArgumentException, which reaches the caller.
            Regex mRegSuchmuster = new Regex(pSuchmuster);
            MatchCollection mMatchesSuchmuster = mRegSuchmuster.Matches(pText);
            foreach (Match mMatch in mMatchesSuchmuster)
            {
                // Each distinct match text is added once, so repeated hits count once.
                if (!pIdentifikationsNr.Contains(mMatch.Value))
                    pIdentifikationsNr.Add(mMatch.Value);
            }
        }

        //----------------------------------------
        protected void BuchungZuordnenStarten(ref IList<NiToBuchung> pBuchungen, Control pParentControl)
        {
            // Without subscribers nothing happens, and pBuchungen stays as it was passed.
            if (BuchungenZuordnenStartenEvent != null)
                BuchungenZuordnenStartenEvent(ref pBuchungen, pParentControl);
        }
    }
}
