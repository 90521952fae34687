/*
 * Groups any sequence into read-only batches of size items, with the last batch possibly smaller;
 * for example, 5 items with size 2 give 2, 2 and 1, and an empty source yields nothing.
 */
using System.Collections.Generic;

namespace ELVIREN.MeldaZa.Domain.Extensions
{
    public static class EnumerableExtensions
    {
        public static IEnumerable<IReadOnlyCollection<T>> Chunkify<T>(
            this IEnumerable<T> source, int size)
        {
            var output = new List<T>(size);
            foreach (var item in source)
            {
                output.Add(item);
                if (output.Count >= size)
                {
                    yield return output;
                    output = new List<T>(size);
                }
            }

            if (output.Count > 0)
            {
                yield return output;
            }
        }
    }
}
