/*
 * The stored price profiles of a Vorgang: the list of profiles (ID and name) and, per profile
 * (the profile ID as the settings' additional key), whether special prices are adjusted too and
 * five price bands, each with its lower and upper bound (or unlimited), its markup in percent or
 * as an amount, and its rounding kind.
 */
using System.Collections.Generic;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Attribute;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Filter.Artikel
{
    /// <summary>
    /// Wie ein Preisbereich den Preis erhöht: um Prozent oder um einen Betrag.
    /// </summary>
    public enum NePreisErhoehungsArten
    {
        /// <summary>
        /// First member, so its value is 0: the C# default for this enum and the default every
        /// PreisErhoehungArt getter passes.
        /// </summary>
        Prozent,
        Euro,
    }

    /// <summary>
    /// Worauf ein erhöhter Preis gerundet wird, z. B. x_99 auf ,99.
    /// </summary>
    public enum NePreisRundungsArten
    {
        /// <summary>
        /// Members take implicit values 0 to 7 by position; NichtRunden is 0 and is the default
        /// every RundungsArt getter passes, so inserting or reordering members shifts the value of
        /// each later one.
        /// </summary>
        NichtRunden,
        x_99,
        x_x9,
        x_x5,
        x_x0,
        x_50,
        x_49,
        x_00,
    }

    /// <summary>
    /// Ein Preisprofil, wie es die Auswahlliste zeigt.
    /// </summary>
    public class NcPreisProfil
    {
        /// <summary>
        /// An int here, while the second constructor of NcPropArtikelPreisanpassung takes its
        /// profile ID as a string.
        /// </summary>
        public int ProfilID { get; set; }
        public string ProfilBezeichnung { get; set; }

        /// <summary>
        /// Returns the label alone, so two profiles with the same label look the same wherever
        /// ToString is used, and a null label gives null.
        /// </summary>
        public override string ToString()
        {
            return ProfilBezeichnung;
        }
    }

    /// <summary>
    /// Settings object where every property is tagged as a UserSetting and uses the NcEinstellungen
    /// helpers: each getter calls EigenschaftLaden with a default and an expression naming that
    /// same property, each setter calls EigenschaftGeandert with that expression and the new value.
    /// The five bands repeat one six-setting layout with suffixes 1 to 5.
    /// </summary>
    public class NcPropArtikelPreisanpassung : NcEinstellungen
    {
        /// <summary>
        /// Builds the settings with no profile key; the base receives only the Vorgang.
        /// </summary>
        public NcPropArtikelPreisanpassung(NiVorgang pVorgang)
            : base(pVorgang)
        {
        }

        /// <summary>
        /// Builds the settings for one profile; pProfilID goes to the base unchanged, and no check
        /// is made here on an empty or unknown ID.
        /// </summary>
        public NcPropArtikelPreisanpassung(NiVorgang pVorgang, string pProfilID)
            : base(pVorgang, pProfilID)
        {
        }

        /// <summary>
        /// String-to-string map whose getter default is a new empty dictionary, built afresh on
        /// each read. Adding entries to the returned dictionary does not call EigenschaftGeandert;
        /// only assigning the property does.
        /// </summary>
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public Dictionary<string, string> PreisProfile
        {
            get { return this.EigenschaftLaden(new Dictionary<string, string>(), () => this.PreisProfile); }
            set { this.EigenschaftGeandert(() => this.PreisProfile, value); }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public bool AufSonderpreiseAnwenden
        {
            get { return this.EigenschaftLaden(false, () => this.AufSonderpreiseAnwenden); }
            set { this.EigenschaftGeandert(() => this.AufSonderpreiseAnwenden, value); }
        }

        /// <summary>
        /// Lower bound of band 1, default 0. With all defaults band 1 reads as Ab 0, Bis 0, not
        /// unbounded, increase 0 as Prozent, rounding NichtRunden.
        /// </summary>
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public double PreisBereichAb1
        {
            get { return this.EigenschaftLaden(0, () => this.PreisBereichAb1); }
            set { this.EigenschaftGeandert(() => this.PreisBereichAb1, value); }
        }

        /// <summary>
        /// Upper bound of band 1, default 0; no code here relates it to PreisBereichAb1.
        /// </summary>
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public double PreisbereichBis1
        {
            get { return this.EigenschaftLaden(0, () => this.PreisbereichBis1); }
            set { this.EigenschaftGeandert(() => this.PreisbereichBis1, value); }
        }

        /// <summary>
        /// Defaults to false and is stored apart from PreisbereichBis1, so a bound and the
        /// unbounded flag can both hold values at once.
        /// </summary>
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public bool PreisbereichUnbegrenzt1
        {
            get { return this.EigenschaftLaden(false, () => this.PreisbereichUnbegrenzt1); }
            set { this.EigenschaftGeandert(() => this.PreisbereichUnbegrenzt1, value); }
        }

        /// <summary>
        /// Default 0; whether it counts as percent or as an amount comes from PreisErhoehungArt1.
        /// </summary>
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public double PreisErhoehung1
        {
            get { return this.EigenschaftLaden(0, () => this.PreisErhoehung1); }
            set { this.EigenschaftGeandert(() => this.PreisErhoehung1, value); }
        }

        /// <summary>
        /// Default Prozent, the enum's 0 value.
        /// </summary>
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public NePreisErhoehungsArten PreisErhoehungArt1
        {
            get { return this.EigenschaftLaden(NePreisErhoehungsArten.Prozent, () => this.PreisErhoehungArt1); }
            set { this.EigenschaftGeandert(() => this.PreisErhoehungArt1, value); }
        }

        /// <summary>
        /// Default NichtRunden, the enum's 0 value.
        /// </summary>
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public NePreisRundungsArten RundungsArt1
        {
            get { return this.EigenschaftLaden(NePreisRundungsArten.NichtRunden, () => this.RundungsArt1); }
            set { this.EigenschaftGeandert(() => this.RundungsArt1, value); }
        }

        /// <summary>
        /// Band 2 repeats band 1's six settings with the same defaults; nothing in this class
        /// orders the bands or checks them for overlap.
        /// </summary>
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public double PreisBereichAb2
        {
            get { return this.EigenschaftLaden(0, () => this.PreisBereichAb2); }
            set { this.EigenschaftGeandert(() => this.PreisBereichAb2, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public double PreisbereichBis2
        {
            get { return this.EigenschaftLaden(0, () => this.PreisbereichBis2); }
            set { this.EigenschaftGeandert(() => this.PreisbereichBis2, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public bool PreisbereichUnbegrenzt2
        {
            get { return this.EigenschaftLaden(false, () => this.PreisbereichUnbegrenzt2); }
            set { this.EigenschaftGeandert(() => this.PreisbereichUnbegrenzt2, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public double PreisErhoehung2
        {
            get { return this.EigenschaftLaden(0, () => this.PreisErhoehung2); }
            set { this.EigenschaftGeandert(() => this.PreisErhoehung2, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public NePreisErhoehungsArten PreisErhoehungArt2
        {
            get { return this.EigenschaftLaden(NePreisErhoehungsArten.Prozent, () => this.PreisErhoehungArt2); }
            set { this.EigenschaftGeandert(() => this.PreisErhoehungArt2, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public NePreisRundungsArten RundungsArt2
        {
            get { return this.EigenschaftLaden(NePreisRundungsArten.NichtRunden, () => this.RundungsArt2); }
            set { this.EigenschaftGeandert(() => this.RundungsArt2, value); }
        }

        /// <summary>
        /// Band 3 starts here, with the same six settings and defaults as band 1.
        /// </summary>
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public double PreisBereichAb3
        {
            get { return this.EigenschaftLaden(0, () => this.PreisBereichAb3); }
            set { this.EigenschaftGeandert(() => this.PreisBereichAb3, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public double PreisbereichBis3
        {
            get { return this.EigenschaftLaden(0, () => this.PreisbereichBis3); }
            set { this.EigenschaftGeandert(() => this.PreisbereichBis3, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public bool PreisbereichUnbegrenzt3
        {
            get { return this.EigenschaftLaden(false, () => this.PreisbereichUnbegrenzt3); }
            set { this.EigenschaftGeandert(() => this.PreisbereichUnbegrenzt3, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public double PreisErhoehung3
        {
            get { return this.EigenschaftLaden(0, () => this.PreisErhoehung3); }
            set { this.EigenschaftGeandert(() => this.PreisErhoehung3, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public NePreisErhoehungsArten PreisErhoehungArt3
        {
            get { return this.EigenschaftLaden(NePreisErhoehungsArten.Prozent, () => this.PreisErhoehungArt3); }
            set { this.EigenschaftGeandert(() => this.PreisErhoehungArt3, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public NePreisRundungsArten RundungsArt3
        {
            get { return this.EigenschaftLaden(NePreisRundungsArten.NichtRunden, () => this.RundungsArt3); }
            set { this.EigenschaftGeandert(() => this.RundungsArt3, value); }
        }

        /// <summary>
        /// Band 4 starts here, with the same six settings and defaults.
        /// </summary>
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public double PreisBereichAb4
        {
            get { return this.EigenschaftLaden(0, () => this.PreisBereichAb4); }
            set { this.EigenschaftGeandert(() => this.PreisBereichAb4, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public double PreisbereichBis4
        {
            get { return this.EigenschaftLaden(0, () => this.PreisbereichBis4); }
            set { this.EigenschaftGeandert(() => this.PreisbereichBis4, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public bool PreisbereichUnbegrenzt4
        {
            get { return this.EigenschaftLaden(false, () => this.PreisbereichUnbegrenzt4); }
            set { this.EigenschaftGeandert(() => this.PreisbereichUnbegrenzt4, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public double PreisErhoehung4
        {
            get { return this.EigenschaftLaden(0, () => this.PreisErhoehung4); }
            set { this.EigenschaftGeandert(() => this.PreisErhoehung4, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public NePreisErhoehungsArten PreisErhoehungArt4
        {
            get { return this.EigenschaftLaden(NePreisErhoehungsArten.Prozent, () => this.PreisErhoehungArt4); }
            set { this.EigenschaftGeandert(() => this.PreisErhoehungArt4, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public NePreisRundungsArten RundungsArt4
        {
            get { return this.EigenschaftLaden(NePreisRundungsArten.NichtRunden, () => this.RundungsArt4); }
            set { this.EigenschaftGeandert(() => this.RundungsArt4, value); }
        }

        /// <summary>
        /// Band 5 starts here; it is the last band, and like the others its bounds default to 0 and
        /// 0.
        /// </summary>
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public double PreisBereichAb5
        {
            get { return this.EigenschaftLaden(0, () => this.PreisBereichAb5); }
            set { this.EigenschaftGeandert(() => this.PreisBereichAb5, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public double PreisbereichBis5
        {
            get { return this.EigenschaftLaden(0, () => this.PreisbereichBis5); }
            set { this.EigenschaftGeandert(() => this.PreisbereichBis5, value); }
        }

        /// <summary>
        /// Defaults to false like every other band's flag.
        /// </summary>
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public bool PreisbereichUnbegrenzt5
        {
            get { return this.EigenschaftLaden(false, () => this.PreisbereichUnbegrenzt5); }
            set { this.EigenschaftGeandert(() => this.PreisbereichUnbegrenzt5, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public double PreisErhoehung5
        {
            get { return this.EigenschaftLaden(0, () => this.PreisErhoehung5); }
            set { this.EigenschaftGeandert(() => this.PreisErhoehung5, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public NePreisErhoehungsArten PreisErhoehungArt5
        {
            get { return this.EigenschaftLaden(NePreisErhoehungsArten.Prozent, () => this.PreisErhoehungArt5); }
            set { this.EigenschaftGeandert(() => this.PreisErhoehungArt5, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.UserSetting)]
        public NePreisRundungsArten RundungsArt5
        {
            get { return this.EigenschaftLaden(NePreisRundungsArten.NichtRunden, () => this.RundungsArt5); }
            set { this.EigenschaftGeandert(() => this.RundungsArt5, value); }
        }
    }
}
