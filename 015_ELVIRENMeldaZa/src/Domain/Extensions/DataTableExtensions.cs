/*
 * LINQ-style helpers over DataTable and DataRow sequences: a column check, ways of splitting data
 * into fixed-size chunks, and filters that narrow vehicle rows by year, make and model or by
 * category. The filters are lazy iterators, so their empty-argument checks and row reads happen
 * only when the result is enumerated. Each filter takes and returns IEnumerable<DataRow>, so they
 * can be chained.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ELVIREN.MeldaZa.Domain.Extensions
{
    public static class DataTableExtensions
    {
        /// <summary>
        /// Returns false for a null table instead of throwing.
        /// </summary>
        public static bool HasColumn(this DataTable table, string columnName)
        {
            if (table == null)
                return false;

            if (table.Columns.Contains(columnName))
                return true;

            return false;
        }

        /// <summary>
        /// Each chunk is a Clone of the schema with imported row copies, so edits to a chunk leave
        /// the source table untouched. For example, 10 rows with chunkSize 4 yield tables of 4, 4
        /// and 2 rows. A positive chunkSize is needed for i to advance.
        /// </summary>
        public static IEnumerable<DataTable> Chunkify(this DataTable table, int chunkSize)
        {
            for (int i = 0; i < table.Rows.Count; i += chunkSize)
            {
                var partTable = table.Clone();
                foreach (var row in table.Select().Skip(i).Take(chunkSize))
                    partTable.ImportRow(row);

                yield return partTable;
            }
        }

        /// <summary>
        /// Yields lists of chunk items plus a final shorter list, so 7 items with chunk 3 give 3, 3
        /// and 1. A new list is started after each yield, so earlier chunks stay intact if the
        /// caller keeps them.
        /// </summary>
        public static IEnumerable<IList<T>> AsChunks<T>(
            this IEnumerable<T> items,
            int chunk,
            long totalSize)
        {
            long end = 0;
            var output = new List<T>();
            foreach (var item in items)
            {
                end++;
                output.Add(item);
                if (output.Count >= chunk)
                {
                    yield return output;
                    output = new List<T>();
                }
            }

            if (output.Count > 0)
            {
                yield return output;
            }
        }

        public static IEnumerable<DataRow> FilterYear(this IEnumerable<DataRow> rows, string year)
        {
            // A null or empty year yields no rows, not every row.
            if (string.IsNullOrEmpty(year))
                yield break;

            foreach (var row in rows)
            {
                var rowYear = row.Field<string>("YearId");
                // Rows with a null YearId are skipped. The match below is exact and
                // case-sensitive, so "2015" does not match "2015 ".
                if (rowYear == null)
                    continue;

                if (string.Equals(rowYear, year))
                {
                    yield return row;
                }
            }
        }

        public static IEnumerable<DataRow> FilterModel(
            this IEnumerable<DataRow> rows,
            string year,
            string make)
        {
            if (string.IsNullOrEmpty(year))
                yield break;

            if (string.IsNullOrEmpty(make))
                yield break;

            // Upper-casing both sides makes the make test a case-insensitive substring match, so
            // make "for" matches a row with "Ford" in the same year.
            make = make.ToUpper();

            foreach (var row in rows)
            {
                var rowYear = row.Field<string>("YearId");
                var rowMake = row.Field<string>("Makename");

                if (rowYear == null || rowMake == null)
                    continue;

                if (string.Equals(rowYear, year))
                {
                    rowMake = rowMake.ToUpper();
                    if (rowMake.Contains(make))
                    {
                        yield return row;
                    }
                }
            }
        }

        public static IEnumerable<DataRow> FilterSubModel(
            this IEnumerable<DataRow> rows,
            string year,
            string make,
            string model)
        {
            if (string.IsNullOrEmpty(year))
                yield break;

            if (string.IsNullOrEmpty(make))
                yield break;

            if (string.IsNullOrEmpty(model))
                yield break;

            model = model.ToUpper();
            make = make.ToUpper();

            // A row must pass the year equality test, then the make and model substring tests; a
            // null in any of the three columns skips it.
            foreach (var row in rows)
            {
                var rowYear = row.Field<string>("YearId");
                var rowMake = row.Field<string>("Makename");
                var rowModel = row.Field<string>("modelname");

                if (rowYear == null || rowMake == null || rowModel == null)
                    continue;

                if (string.Equals(rowYear, year))
                {
                    rowMake = rowMake.ToUpper();
                    if (rowMake.Contains(make))
                    {
                        rowModel = rowModel.ToUpper();
                        if (rowModel.Contains(model))
                        {
                            yield return row;
                        }
                    }
                }
            }
        }

        public static IEnumerable<DataRow> FilterSubCategory(
            this IEnumerable<DataRow> rows,
            string category)
        {
            // Only the category is matched, by case-insensitive substring, with no year check; a
            // null or empty category yields nothing.
            if (string.IsNullOrEmpty(category))
                yield break;

            category = category.ToUpper();

            foreach (var row in rows)
            {
                var rowCategory = row.Field<string>("Category");
                if (rowCategory == null)
                    continue;

                rowCategory = rowCategory.ToUpper();

                if (rowCategory.Contains(category))
                {
                    yield return row;
                }
            }
        }
    }
}
