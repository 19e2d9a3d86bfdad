/*
 * Normalises and classifies the address data of orders. Free-text street and name fields are split
 * into their parts, and a new address is matched against known ones after folding case and street
 * spellings. The delivery, invoice or customer address is chosen from an order by a fixed fallback
 * order. Parcel-locker streets are detected and their numbers moved into Hausnummer and Zusatz,
 * VAT IDs are checked by country prefix and length, and phone numbers are reduced to digits. All
 * methods are static and keep no state; the address methods treat any member whose Tk status is
 * not Gefuellt as absent, and several of them change the passed object or ref arguments in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using GalmeVio.Common;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;

namespace GalmeVio.Framework.General.Helper
{
    public static class NcAdressenHelper
    {
        public static bool TextIstEmailAdresse(string tmpText)
        {
            return Regex.IsMatch(tmpText, @"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
        }

        /// <summary>
        /// Splits a combined street field in place; each ref argument is overwritten only when its
        /// part was found, so without a match the street stays whole and pHausNr keeps the caller's
        /// value. A null or empty street returns at once.
        /// </summary>
        public static void StrasseInStrasseUndHausNrAusplitten(ref string pStrasse, ref string pHausNr)
        {
            if (string.IsNullOrEmpty(pStrasse))
                return;
            // A leading digit selects the number-first pattern; otherwise the number is looked for
            // after the street name.
            string tmpFirstChars = new string(pStrasse.TakeWhile(char.IsDigit).ToArray());
            string tmpTestStreet = null;
            string tmpTestHousenumber = null;
            if (tmpFirstChars.Length > 0)
            {
                // Number first: digits, or a range such as 12-14 or 3/5, with an optional letter,
                // then an optional comma and whitespace before the street. Example "12a, Main
                // Street" gives hausnr "12a" and strasse "Main Street".
                Match result = Regex.Match(pStrasse, @"(?<hausnr>(\d+|\d+[-/]\d+)([A-Za-z]|\s[A-Za-z])?),?\s+(?<strasse>.*)");
                if (result != null)
                {
                    tmpTestStreet = result.Groups["strasse"].Value;
                    tmpTestHousenumber = result.Groups["hausnr"].Value;
                }
            }
            else
            {
                // Street first: the lazy street group stops just before the first digit, and
                // everything from that digit on becomes the number. Example "Hauptstraße 5 b"
                // gives strasse "Hauptstraße" and hausnr "5 b"; a street with no digit at all
                // leaves both groups empty, so nothing is changed.
                Match result = Regex.Match(pStrasse, @"(?<strasse>.*?\.*)\s*(?<hausnr>\d+\s*.*)");
                if (result != null)
                {
                    tmpTestStreet = result.Groups["strasse"].Value;
                    tmpTestHousenumber = result.Groups["hausnr"].Value;
                }
            }
            if (!string.IsNullOrEmpty(tmpTestStreet))
                pStrasse = tmpTestStreet.Trim();
            if (!string.IsNullOrEmpty(tmpTestHousenumber))
                pHausNr = tmpTestHousenumber.Trim();
        }

        /// <summary>
        /// Splits at the last space, so all earlier words form the first name: "Anna Maria Muster"
        /// gives "Anna Maria" and "Muster". With no space after position 0, the whole name becomes
        /// the surname and the first name is emptied; a null or empty name leaves both ref values
        /// untouched.
        /// </summary>
        public static void NameInVornameUndNachnameAufsplitten(string pName, ref string pVorname, ref string pNachname)
        {
            if (string.IsNullOrEmpty(pName))
                return;
            int tmpLastIndizeSpace = pName.LastIndexOf(' ');
            if (tmpLastIndizeSpace > 0)
            {
                pVorname = pName.Substring(0, tmpLastIndizeSpace);
                pNachname = pName.Substring(tmpLastIndizeSpace + 1);
            }
            else
            {
                pVorname = string.Empty;
                pNachname = pName;
            }
        }

        //Achtung: Es wird nur die Adresse auf Gleichheit mit bestehenden Adressen verglichen
        // falls Name uns die Email gleich sind, diese aber noch nicht existiert muss dies extra geprüft werden !
        public static NiToAdresse PruefenObAdresseBereitsVorhanden(NiToAdresse pAdresseNeu, List<NiToAdresse> pBestehendeAdressen)
        {
            // Both sides are reduced to the same key: the lowercased street plus house number,
            // with "strasse" and "straße" shortened to "str.", so "Hauptstraße" with "5" and
            // "hauptstr." with "5" both become "hauptstr. 5". A street or company not marked
            // Gefuellt counts as empty, so two addresses that lack both compare equal.
            string tmpStrasseNeu = string.Empty;
            string tmpFirmaNeu = string.Empty;

            if ((pAdresseNeu.Tk.Strasse == NeToMemberStatus.Gefuellt) && !string.IsNullOrEmpty(pAdresseNeu.Strasse))
            {
                tmpStrasseNeu = pAdresseNeu.Strasse.ToLower();
                if (!string.IsNullOrEmpty(pAdresseNeu.Hausnummer))
                    tmpStrasseNeu = string.Format("{0} {1}", tmpStrasseNeu, pAdresseNeu.Hausnummer.ToLower()).TrimEnd(' ');
                tmpStrasseNeu = tmpStrasseNeu.Replace("strasse", "str.").Replace("straße", "str.");
            }

            if ((pAdresseNeu.Tk.Firma == NeToMemberStatus.Gefuellt) && !string.IsNullOrEmpty(pAdresseNeu.Firma))
                tmpFirmaNeu = pAdresseNeu.Firma.ToLower().TrimEnd(' ');

            // Returns the first existing address whose company key and street key both equal the
            // new ones, and null when none does or the list is empty.
            foreach (NiToAdresse tmpToAdresse in pBestehendeAdressen)
            {
                string tmpStrasseBestehend = string.Empty;
                string tmpFirmaBestehend = string.Empty;
                if ((tmpToAdresse.Tk.Strasse == NeToMemberStatus.Gefuellt) && !string.IsNullOrEmpty(tmpToAdresse.Strasse))
                {
                    tmpStrasseBestehend = tmpToAdresse.Strasse.ToLower();
                    if (!string.IsNullOrEmpty(tmpToAdresse.Hausnummer))
                        tmpStrasseBestehend = string.Format("{0} {1}", tmpStrasseBestehend, tmpToAdresse.Hausnummer.ToLower()).TrimEnd(' ');
                    tmpStrasseBestehend = tmpStrasseBestehend.Replace("strasse", "str.").Replace("straße", "str.");
                }

                if ((tmpToAdresse.Tk.Firma == NeToMemberStatus.Gefuellt) && !string.IsNullOrEmpty(tmpToAdresse.Firma))
                    tmpFirmaBestehend = tmpToAdresse.Firma.ToLower().TrimEnd(' ');

                if ((tmpFirmaNeu == tmpFirmaBestehend) && (tmpStrasseNeu == tmpStrasseBestehend))
                    return tmpToAdresse;
            }
            return null;
        }

        /// <summary>
        /// Falls back in this order: the order's own delivery address, the customer's standard
        /// delivery address, the order's invoice address, the customer's address, then the first
        /// non-null standard address of any type. Each source counts only when its Tk status is
        /// Gefuellt and its value is not null; the result is null when nothing qualifies.
        /// </summary>
        public static NiToAdresse LieferadresseErmitteln(NiToBestellung pToBestellung)
        {
            if (pToBestellung == null)
                return null;

            if ((pToBestellung.Tk.Lieferadresse == NeToMemberStatus.Gefuellt) && (pToBestellung.Lieferadresse != null))
                return pToBestellung.Lieferadresse;
            // The standard-address lookup needs both the key and a non-null value; a key mapped to
            // null falls through to the next source.
            if ((pToBestellung.Tk.Kunde == NeToMemberStatus.Gefuellt) && (pToBestellung.Kunde != null) &&
                 (pToBestellung.Kunde.Tk.StandardAdressen == NeToMemberStatus.Gefuellt) && (pToBestellung.Kunde.StandardAdressen != null) && (pToBestellung.Kunde.StandardAdressen.Count > 0) &&
                pToBestellung.Kunde.StandardAdressen.ContainsKey(NeAdressTyp.Lieferadresse) && (pToBestellung.Kunde.StandardAdressen[NeAdressTyp.Lieferadresse] != null))
                return pToBestellung.Kunde.StandardAdressen[NeAdressTyp.Lieferadresse];
            if ((pToBestellung.Tk.Rechnungsadresse == NeToMemberStatus.Gefuellt) && (pToBestellung.Rechnungsadresse != null))
                return pToBestellung.Rechnungsadresse;
            if ((pToBestellung.Tk.Kunde == NeToMemberStatus.Gefuellt) && (pToBestellung.Kunde != null) &&
                 (pToBestellung.Kunde.Tk.KundenAdresse == NeToMemberStatus.Gefuellt) && (pToBestellung.Kunde.KundenAdresse != null))
                return pToBestellung.Kunde.KundenAdresse;
            if ((pToBestellung.Tk.Kunde == NeToMemberStatus.Gefuellt) && (pToBestellung.Kunde != null) &&
                 (pToBestellung.Kunde.Tk.StandardAdressen == NeToMemberStatus.Gefuellt) && (pToBestellung.Kunde.StandardAdressen != null) && (pToBestellung.Kunde.StandardAdressen.Count > 0))
            {
                // Last resort: the first non-null standard address of any type, in the order in
                // which the StandardAdressen collection enumerates.
                foreach (var tmpToAdresse in pToBestellung.Kunde.StandardAdressen)
                {
                    if (tmpToAdresse.Value != null)
                        return tmpToAdresse.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Same chain as LieferadresseErmitteln with invoice first: the order's invoice address,
        /// the customer's standard invoice address, the customer's address, the order's delivery
        /// address, then any standard address.
        /// </summary>
        public static NiToAdresse RechnungsadresseErmitteln(NiToBestellung pToBestellung)
        {
            if (pToBestellung == null)
                return null;

            if ((pToBestellung.Tk.Rechnungsadresse == NeToMemberStatus.Gefuellt) && (pToBestellung.Rechnungsadresse != null))
                return pToBestellung.Rechnungsadresse;
            if ((pToBestellung.Tk.Kunde == NeToMemberStatus.Gefuellt) && (pToBestellung.Kunde != null) &&
                 (pToBestellung.Kunde.Tk.StandardAdressen == NeToMemberStatus.Gefuellt) && (pToBestellung.Kunde.StandardAdressen != null) && (pToBestellung.Kunde.StandardAdressen.Count > 0) &&
                pToBestellung.Kunde.StandardAdressen.ContainsKey(NeAdressTyp.Rechnungsadresse) && (pToBestellung.Kunde.StandardAdressen[NeAdressTyp.Rechnungsadresse] != null))
                return pToBestellung.Kunde.StandardAdressen[NeAdressTyp.Rechnungsadresse];
            if ((pToBestellung.Tk.Kunde == NeToMemberStatus.Gefuellt) && (pToBestellung.Kunde != null) &&
                 (pToBestellung.Kunde.Tk.KundenAdresse == NeToMemberStatus.Gefuellt) && (pToBestellung.Kunde.KundenAdresse != null))
                return pToBestellung.Kunde.KundenAdresse;
            if ((pToBestellung.Tk.Lieferadresse == NeToMemberStatus.Gefuellt) && (pToBestellung.Lieferadresse != null))
                return pToBestellung.Lieferadresse;
            if ((pToBestellung.Tk.Kunde == NeToMemberStatus.Gefuellt) && (pToBestellung.Kunde != null) &&
                 (pToBestellung.Kunde.Tk.StandardAdressen == NeToMemberStatus.Gefuellt) && (pToBestellung.Kunde.StandardAdressen != null) && (pToBestellung.Kunde.StandardAdressen.Count > 0))
            {
                foreach (var tmpToAdresse in pToBestellung.Kunde.StandardAdressen)
                {
                    if (tmpToAdresse.Value != null)
                        return tmpToAdresse.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Prefers the customer's own address, then the order's invoice address, the customer's
        /// standard invoice address, the order's delivery address, and finally any standard
        /// address. A standard delivery address is reached only through that last step.
        /// </summary>
        public static NiToAdresse KundenadresseErmitteln(NiToBestellung pToBestellung)
        {
            if (pToBestellung == null)
                return null;

            if ((pToBestellung.Tk.Kunde == NeToMemberStatus.Gefuellt) && (pToBestellung.Kunde != null) &&
                 (pToBestellung.Kunde.Tk.KundenAdresse == NeToMemberStatus.Gefuellt) && (pToBestellung.Kunde.KundenAdresse != null))
                return pToBestellung.Kunde.KundenAdresse;
            if ((pToBestellung.Tk.Rechnungsadresse == NeToMemberStatus.Gefuellt) && (pToBestellung.Rechnungsadresse != null))
                return pToBestellung.Rechnungsadresse;
            if ((pToBestellung.Tk.Kunde == NeToMemberStatus.Gefuellt) && (pToBestellung.Kunde != null) &&
                 (pToBestellung.Kunde.Tk.StandardAdressen == NeToMemberStatus.Gefuellt) && (pToBestellung.Kunde.StandardAdressen != null) && (pToBestellung.Kunde.StandardAdressen.Count > 0) &&
                 pToBestellung.Kunde.StandardAdressen.ContainsKey(NeAdressTyp.Rechnungsadresse) && (pToBestellung.Kunde.StandardAdressen[NeAdressTyp.Rechnungsadresse] != null))
                return pToBestellung.Kunde.StandardAdressen[NeAdressTyp.Rechnungsadresse];
            if ((pToBestellung.Tk.Lieferadresse == NeToMemberStatus.Gefuellt) && (pToBestellung.Lieferadresse != null))
                return pToBestellung.Lieferadresse;
            if ((pToBestellung.Tk.Kunde == NeToMemberStatus.Gefuellt) && (pToBestellung.Kunde != null) &&
                 (pToBestellung.Kunde.Tk.StandardAdressen == NeToMemberStatus.Gefuellt) && (pToBestellung.Kunde.StandardAdressen != null) && (pToBestellung.Kunde.StandardAdressen.Count > 0))
            {
                foreach (var tmpToAdresse in pToBestellung.Kunde.StandardAdressen)
                {
                    if (tmpToAdresse.Value != null)
                        return tmpToAdresse.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Case-insensitive substring test for "packstation" or "packstrasse" in the street or
        /// company field; Tk status is not consulted, and a null address counts as no locker.
        /// </summary>
        public static Boolean AdresseIstPackstation(NiToAdresse pToAdresse)
        {
            if (pToAdresse == null)
                return false;
            if ((!string.IsNullOrEmpty(pToAdresse.Strasse) && (pToAdresse.Strasse.ToLower().Contains("packstation") ||
                                                               pToAdresse.Strasse.ToLower().Contains("packstrasse"))) ||
                (!string.IsNullOrEmpty(pToAdresse.Firma) && (pToAdresse.Firma.ToLower().Contains("packstation") ||
                                                               pToAdresse.Firma.ToLower().Contains("packstrasse"))))
                return true;
            return false;
        }

        /// <summary>
        /// Acts only when the street is marked Gefuellt and contains "packstation"; "packstrasse",
        /// or a locker named only in the company field, leaves the address as it is. The passed
        /// object is changed in place and returned.
        /// </summary>
        public static NiToAdresse PackstationAdresseOptimieren(NiToAdresse pToAdresse)
        {
            if (!string.IsNullOrEmpty(pToAdresse.Strasse) && (pToAdresse.Tk.Strasse == NeToMemberStatus.Gefuellt) &&
                pToAdresse.Strasse.ToLower().Contains("packstation"))
            {
                // 6 und mehr ziffern rausnehmen
                Match tmpMatchPackstationsnr = Regex.Match(pToAdresse.Strasse, @"(?<num>\d{6,10})");
                // alle 3 ziffern stellen in die hausnummer
                Match tmpMatchPostNr = Regex.Match(pToAdresse.Strasse, @"(?<!\d)(?<num>\d{3})(?!\d)");

                // Both matches were taken from the street before anything was removed. Example:
                // street "Packstation 105 12345678" with empty Zusatz and Hausnummer. The 8-digit
                // number moves to Zusatz, leaving "Packstation 105". Then "105" becomes Hausnummer
                // and the street becomes "Packstation". Replace removes every occurrence of the
                // matched text.
                if (tmpMatchPackstationsnr.Success)
                {
                    pToAdresse.Zusatz = string.Format("{0} {1}", pToAdresse.Zusatz, tmpMatchPackstationsnr.Value).Trim();
                    pToAdresse.Tk.Zusatz = NeToMemberStatus.Gefuellt;
                    pToAdresse.Strasse = pToAdresse.Strasse.Replace(tmpMatchPackstationsnr.Value, "").Trim();
                }
                if (tmpMatchPostNr.Success && (pToAdresse.Hausnummer != tmpMatchPostNr.Value))
                {
                    // The previous house number is appended to Zusatz instead of being lost,
                    // unless Zusatz already equals it.
                    if (pToAdresse.Zusatz != pToAdresse.Hausnummer)
                    {
                        pToAdresse.Zusatz = string.Format("{0} {1}", pToAdresse.Zusatz, pToAdresse.Hausnummer).Trim();
                        pToAdresse.Tk.Zusatz = NeToMemberStatus.Gefuellt;
                    }
                    pToAdresse.Hausnummer = tmpMatchPostNr.Value;
                    pToAdresse.Tk.Hausnummer = NeToMemberStatus.Gefuellt;
                    pToAdresse.Strasse = pToAdresse.Strasse.Replace(tmpMatchPostNr.Value, "").Trim();
                }
            }
            return pToAdresse;
        }

        /// <summary>
        /// Only "frau", "mrs" and "mrs." in any case give Frau; every other non-empty text gives
        /// Mann, and null or empty gives Unbekannt.
        /// </summary>
        public static NeAnrede AnredeErmitteln(string pAnrede)
        {
            if (string.IsNullOrEmpty(pAnrede))
                return NeAnrede.Unbekannt;
            return pAnrede.ToLower() == "frau" || pAnrede.ToLower() == "mrs" || pAnrede.ToLower() == "mrs." ? NeAnrede.Frau : NeAnrede.Mann;
        }

        /// <summary>
        /// Überprüft ob die übergebene UstID ein gültiges Format aufweist.
        /// Die übergebene UstID darf ausschließlich aus Zahlen und Buchstaben bestehen. Sonderzeichen wie [.] sind nicht zulässig.
        /// </summary>
        /// <param name="pUstID"></param>
        /// <returns></returns>
        public static bool IstUstIDWohlgeformt(string pUstID)
        {
            if(string.IsNullOrEmpty(pUstID))
                return false;

            //extracting the prefix of the UstID. (This will be used to conduct the format check)
            string tmpPrefix = new string(pUstID.TakeWhile(c => char.IsLetter(c)).ToArray());

            //Subtracting prefix from UstID string so finally only the real UstID is left
            int tmpCountUstIDChars = pUstID.Length - tmpPrefix.Length;

            //the following code is derived from http://ec.europa.eu/taxation_customs/vies/help.html
            //special format for spanish tax data subject persons
            if (tmpPrefix.StartsWith("ES") && tmpPrefix.Length == 3)
                tmpPrefix = "ESX";

            //special format used in france
            else if (tmpPrefix.StartsWith("FR") && tmpPrefix.Length == 4)
                tmpPrefix = "FRXX";
            else if (tmpPrefix.StartsWith("FR") && tmpPrefix.Length == 3)
                tmpPrefix = "FRX";

            //special format used in great britain
            else if (tmpPrefix.StartsWith("GB") && tmpPrefix.Length > 2)
                return (pUstID.Length == 7);           

            // Only the number of characters after the letter prefix is checked, plus a final or
            // fixed-position letter for a few countries; whether those characters are digits is
            // not checked. The prefix is case-sensitive, so "de123456789" falls to default and
            // fails, and "DE 123456789" fails because the space makes the count 10.
            switch (tmpPrefix)
            {
                case "ATU":
                    return tmpCountUstIDChars == 8;
                case "BE":
                    return tmpCountUstIDChars == 10;
                case "BG":
                    return (tmpCountUstIDChars == 9 || tmpCountUstIDChars == 10);
                case "CY":
                    return (tmpCountUstIDChars == 9 && char.IsLetter(pUstID[pUstID.Length-1]));
                case "CZ":
                    return (tmpCountUstIDChars == 8 || tmpCountUstIDChars == 9 || tmpCountUstIDChars == 10);
                case "DE":
                    return tmpCountUstIDChars == 9;
                case "DK":
                    return tmpCountUstIDChars == 8;
                case "EE":
                    return tmpCountUstIDChars == 9;
                case "EL":
                    return (tmpCountUstIDChars == 9);
                case "ES":
                    // Example "ES12345678Z": nine characters after ES, ending in a letter. An ID
                    // whose number starts with a letter, such as "ESX12345678", was mapped to ESX
                    // above and needs eight.
                    return (tmpCountUstIDChars == 9 && char.IsLetter(pUstID[pUstID.Length - 1]));
                case "ESX":
                    return (tmpCountUstIDChars == 8);
                case "FI":
                    return tmpCountUstIDChars == 8;
                case "FR":
                    return tmpCountUstIDChars == 11;
                case "FRXX":
                    return tmpCountUstIDChars == 9;
                case "FRX":
                    return tmpCountUstIDChars == 10;
                case "GB":
                    return (tmpCountUstIDChars == 9 || tmpCountUstIDChars == 12);
                case "HR":
                    return (tmpCountUstIDChars == 11);
                case "HU":
                    return tmpCountUstIDChars == 8;
                case "IE":
                    // IE accepts eight characters ending in a letter, or nine whose last two
                    // characters lie in a–w and a–i respectively, compared in lowercase.
                    char tmpCharAtZeroMinusOne = pUstID[pUstID.Length - 2], tmpCharAtZero = pUstID[pUstID.Length - 1];
                    if (tmpCountUstIDChars == 8 && char.IsLetter(tmpCharAtZero))
                        return true;
                    if (tmpCountUstIDChars == 9)
                        return CharIstZwischenEinschliesslich(char.ToLower(tmpCharAtZeroMinusOne), 'a', 'w') && CharIstZwischenEinschliesslich(char.ToLower(tmpCharAtZero), 'a', 'i');
                    return false;
                case "IT":
                    return (tmpCountUstIDChars == 11);
                case "LT":
                    return (tmpCountUstIDChars == 9 || tmpCountUstIDChars == 12);
                case "LU":
                    return tmpCountUstIDChars == 8;
                case "LV":
                    return (tmpCountUstIDChars == 11);
                case "MT":
                    return tmpCountUstIDChars == 8;
                case "NL":
                    // pUstID[11] indexes the whole ID, which is the tenth character after "NL": in
                    // "NL123456789B01" it is the B.
                    return (tmpCountUstIDChars == 12 && char.ToLower(pUstID[11]) == 'b');
                case "PL":
                    return tmpCountUstIDChars == 10;
                case "PT":
                    return tmpCountUstIDChars == 9;
                case "RO":
                    // RO allows any length from 2 to 10 characters after the prefix.
                    return ((tmpCountUstIDChars >= 2) && (tmpCountUstIDChars <= 10));
                case "SE":
                    return tmpCountUstIDChars == 12;
                case "SI":
                    return tmpCountUstIDChars == 8;
                case "SK":
                    return tmpCountUstIDChars == 10;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Inclusive comparison of character codes, so the bounds themselves, such as 'a' and 'w',
        /// pass.
        /// </summary>
        private static bool CharIstZwischenEinschliesslich(char pZuTestender, char pStart, char pEnde)
        {
            if (pZuTestender >= pStart && pZuTestender <= pEnde)
                return true;
            return false;
        }

        /// <summary>
        /// Returns digits only, with a plus near the start turned into "00" and the text "(0)"
        /// dropped. Example: "+49 (0)30 1234" becomes "0049" plus " 30 1234", then "0049301234".
        /// Null or empty gives an empty string.
        /// </summary>
        public static string SonderzeichenAusTelefonnummerEntfernen(string pTelefonNummer)
        {
            try
            {
                if (string.IsNullOrEmpty(pTelefonNummer))
                    return string.Empty;

                // Inputs of three characters or fewer are only stripped to digits, so "+1" gives
                // "1" without the 00.
                if (pTelefonNummer.Length <= 3)
                    return Regex.Replace(pTelefonNummer, "[^0-9]+", string.Empty);


                string tmpFirstThree = pTelefonNummer.Substring(0, 3);
                string tmpRest = pTelefonNummer.Substring(3);

                // The plus is looked for only in the first three characters, and "(0)" only after
                // them.
                if (tmpFirstThree.Contains("+"))
                    tmpFirstThree = tmpFirstThree.Replace("+", "00");
                if (tmpRest.Contains("(0)"))
                    tmpRest = tmpRest.Replace("(0)", "");
               
                pTelefonNummer = string.Format("{0}{1}", tmpFirstThree, tmpRest);
                pTelefonNummer = Regex.Replace(pTelefonNummer, "[^0-9]+", string.Empty);
                return pTelefonNummer;

            }
            catch
            {
                throw;
            }

        }

    }

}
