/*
 * Holds one NeToMemberStatus flag, for DebitorenNr, and a New factory that returns a fresh
 * instance.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkDebitor : NcTk, NiTkDebitor
    {
        public NeToMemberStatus DebitorenNr { get; set; }

        public NcTkDebitor()
        { }

        public override NiTk New()
        {
            return new NcTkDebitor();
        }
    }
}
