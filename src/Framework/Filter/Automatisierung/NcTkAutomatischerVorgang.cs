/*
 * Holds one NeToMemberStatus per member of an automated job; the constructor sets every property
 * of that type to Enabled by reflection, and New returns a fresh instance built the same way.
 */
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.Filter.Automatisierung
{
    class NcTkAutomatischerVorgang : Framework.Filter.TKs.NcTk, Common.TKs.NiTk
    {
        public Common.Enumerations.NeToMemberStatus Name { get; set; }
        public Common.Enumerations.NeToMemberStatus Aktiviert { get; set; }
        public Common.Enumerations.NeToMemberStatus Status { get; set; }
        public Common.Enumerations.NeToMemberStatus Zeitplaene { get; set; }
        public Common.Enumerations.NeToMemberStatus ExportInterfaceItem { get; set; }
        public Common.Enumerations.NeToMemberStatus ImportInterfaceItem { get; set; }
        public Common.Enumerations.NeToMemberStatus FilterKategorie { get; set; }
        
        public NcTkAutomatischerVorgang()
        {
            var tmpPropertyInfos = GetType().GetProperties();
            // GetProperties returns public properties, inherited ones included, so any
            // NeToMemberStatus property added here or in the base starts Enabled without changing
            // this loop.
            foreach (var tmpProertyInfo in tmpPropertyInfos)
            {
                if (tmpProertyInfo.PropertyType == typeof(Common.Enumerations.NeToMemberStatus))
                    tmpProertyInfo.SetValue(this, Common.Enumerations.NeToMemberStatus.Enabled, null);
            }
        }

        public override Common.TKs.NiTk New()
        {
            return new NcTkAutomatischerVorgang();
        }

    }
}
