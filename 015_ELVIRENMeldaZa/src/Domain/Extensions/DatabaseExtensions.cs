/*
 * Pages an adapter's results into DataTables of up to chunkSize rows, stopping at the first empty
 * page; for example, 250 rows with size 100 give 100, 100 and 50. Each table is disposed when
 * enumeration advances.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace ELVIREN.MeldaZa.Domain.Extensions
{
    public static class DatabaseExtensions
    {
        public static IEnumerable<DataTable> Chunkify(this DbDataAdapter adapter, int chunkSize)
        {
            int start = 0;
            long total = 0;

            while (true)
            {
                using (var table = new DataTable())
                {
                    adapter.Fill(start, chunkSize, table);

                    if (table.Rows.Count == 0)
                        break;

                    yield return table;

                    total += table.Rows.Count;
                    start += chunkSize;
                }
            }
        }
    }
}
