using System;

namespace GalmeVio.Framework.General.Helper
{
    public static class NcEnumHelper
    {
        /// <summary>
        /// Gibt an, ob alle Bits von pFlag in pWert gesetzt sind.
        /// </summary>
        public static bool IsSet(this Enum pWert, Enum pFlag)
        {
            return pWert.HasFlag(pFlag);
        }
    }
}
