/*
 * Pages through an adapter's query. Each pass fills a new DataTable with up to chunkSize records
 * from an advancing offset, and the loop stops at the first fill that returns no rows.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using Serilog;

namespace AlriVan.Extensions
{
    public static class DatabaseExtensions
    {
        public static IEnumerable<DataTable> Chunkify(
            this DbDataAdapter adapter,
            int chunkSize)
        {
            var start = 0;
            long total = 0;

            while (true)
            {
                // The using block disposes each table when enumeration resumes past the yield, so
                // consumers must finish with a table before asking for the next one.
                using (var table = new DataTable())
                {
                    Log.Verbose("Reading records. Start: {0}, Size: {1}", start, chunkSize);
                    adapter.Fill(start, chunkSize, table);

                    if (table.Rows.Count == 0)
                    {
                        break;
                    }

                    yield return table;

                    total += table.Rows.Count;
                    start += chunkSize;
                }
            }

            Log.Verbose("Total Record: {0}", total);
        }
    }
}
