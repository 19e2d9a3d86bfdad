using System;
using System.Reflection;
using GalmeVio.Common.Enumerations;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Attribute;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Framework.Filter.TKProp
{
    /// <summary>
    /// Basis der Anzeige-Einstellungen, nach denen ein Filter die TKs seiner TOs konfiguriert.
    /// </summary>
    public abstract class NcTkProp : NcEinstellungen
    {
        protected NcTkProp(NiVorgang pVorgang)
            : base(pVorgang)
        {
        }

        public abstract void TOsKonfigurieren(Object pTOs);

        /// <summary>
        /// Übernimmt die gespeicherten Werte aller als Einstellung gekennzeichneten Eigenschaften;
        /// ohne gespeicherten Wert bleibt der aktuelle.
        /// </summary>
        public void EinstellungenLaden()
        {
            foreach (PropertyInfo xEigenschaft in GetType().GetProperties())
            {
                if (xEigenschaft.IsDefined(typeof(NaEinstellung), true) && xEigenschaft.CanWrite)
                    xEigenschaft.SetValue(this, WertLaden(xEigenschaft.Name, xEigenschaft.PropertyType, xEigenschaft.GetValue(this, null)), null);
            }
        }

        /// <summary>
        /// Ein gültiges Feld bleibt gültig, wenn es angezeigt werden soll, sonst wird es Keine; jeder
        /// andere Status bleibt.
        /// </summary>
        protected NeToMemberStatus TKSetzen(NeToMemberStatus pAktuellerStatus, bool pAnzeigen)
        {
            if (pAktuellerStatus != NeToMemberStatus.Gueltig)
                return pAktuellerStatus;
            return pAnzeigen ? NeToMemberStatus.Gueltig : NeToMemberStatus.Keine;
        }
    }
}
