using System;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Framework.General.Helper
{
    /// <summary>
    /// Rechnet Beträge zwischen brutto und netto um.
    /// </summary>
    public static class NcWaehrungsHelper
    {
        /// <summary>
        /// Ermittelt Brutto, Netto und Steuer aus den gültigen (Valid) Angaben: beide Preise, oder
        /// ein Preis und der Steuersatz in Prozent. pNachkommastellen größer 0 rundet die Ergebnisse.
        /// </summary>
        public static void BruttoNettoWerteBerechnen(double pBrutto, NeToMemberStatus pBruttoStatus, double pNetto, NeToMemberStatus pNettoStatus,
            double pSteuersatz, NeToMemberStatus pSteuersatzStatus, int pNachkommastellen, ref double pErgebnisBrutto, ref double pErgebnisNetto, ref double pErgebnisSteuer)
        {
            bool xBrutto = pBruttoStatus == NeToMemberStatus.Valid;
            bool xNetto = pNettoStatus == NeToMemberStatus.Valid;
            bool xSteuer = pSteuersatzStatus == NeToMemberStatus.Valid;
            if (xBrutto && xNetto)
            {
                pErgebnisBrutto = pBrutto;
                pErgebnisNetto = pNetto;
            }
            else if (xBrutto && xSteuer)
            {
                pErgebnisBrutto = pBrutto;
                pErgebnisNetto = pBrutto / (1 + pSteuersatz / 100);
            }
            else if (xNetto && xSteuer)
            {
                pErgebnisNetto = pNetto;
                pErgebnisBrutto = pNetto * (1 + pSteuersatz / 100);
            }
            if (pNachkommastellen > 0)
            {
                pErgebnisBrutto = Math.Round(pErgebnisBrutto, pNachkommastellen);
                pErgebnisNetto = Math.Round(pErgebnisNetto, pNachkommastellen);
            }
            pErgebnisSteuer = pErgebnisBrutto - pErgebnisNetto;
        }
    }
}
