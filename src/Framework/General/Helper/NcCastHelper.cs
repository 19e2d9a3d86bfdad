using System;

namespace GalmeVio.Framework.General.Helper
{
    /// <summary>
    /// Wandelt Werte um, ohne bei ungeeigneten Werten zu werfen.
    /// </summary>
    public static class NcCastHelper
    {
        /// <summary>
        /// Gibt pWert als T zurück, oder pVorgabe, wenn er leer ist oder sich nicht umwandeln lässt.
        /// </summary>
        public static T ConvertTo<T>(object pWert, T pVorgabe)
        {
            if (pWert == null || pWert == DBNull.Value)
                return pVorgabe;
            try
            {
                return (T)Convert.ChangeType(pWert, typeof(T));
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                return pVorgabe;
            }
        }
    }
}
