/*
 * Splits a sequence into consecutive chunks of at most chunksize elements; five items with size 2
 * give chunks of 2, 2 and 1.
 */
using System.Collections.Generic;
using System.Linq;

namespace GalmeVio.Framework.General.Helper
{
    public static class NcEnumerableHelper
    {
        /// <summary>
        /// Gibt eine Auflistung von neuen IEnumerable Objekte die nur n Elemente beinhaltet.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="chunksize">Anzahl wieviele Elemente in der Collection sein sollen</param>
        /// <returns></returns>
        public static IEnumerable<IEnumerable<T>> Chunk<T>(this IEnumerable<T> source, int chunksize)
        {
            // Lazy: each chunk is a deferred Take over a growing Skip chain, so the source is
            // re-enumerated; chunksize must be positive.
            while (source.Any())
            {
                yield return source.Take(chunksize);
                source = source.Skip(chunksize);
            }
        }
    }
}
