using System.Collections.Generic;

namespace ELVIREN.MeldaZa.Core.Extensions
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
                    output.Clear();
                }
            }

            if (output.Count > 0)
            {
                yield return output;
            }
        }
    }
}
