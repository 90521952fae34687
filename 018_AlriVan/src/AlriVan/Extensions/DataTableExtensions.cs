/*
 * Extension helpers that split tables and sequences into batches and narrow row sequences by
 * vehicle year, make, model or category. The splitters copy rows into schema-only clones or buffer
 * items into a list, logging progress at Verbose level. The filters are lazy iterators that can be
 * chained, and each reads fixed column names from every row it sees.
 */
using MongoDB.Bson;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MongoDB.Bson.Serialization;
using Serilog;

namespace AlriVan.Extensions
{
    public static class DataTableExtensions
    {
        /// <summary>
        /// Returns false for a null table instead of throwing; otherwise defers to the column
        /// collection's Contains.
        /// </summary>
        public static bool HasColumn(
            this DataTable table,
            string columnName)
        {
            if (table == null)
            {
                return false;
            }

            if (table.Columns.Contains(columnName))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Splits a table into tables of at most chunkSize rows. Each pass clones only the schema
        /// and then imports that slice's rows, so the yielded tables are separate from the source.
        /// For 25 rows and chunkSize 10, i takes 0, 10 and 20, giving 10, 10 and 5 rows.
        /// </summary>
        public static IEnumerable<DataTable> Chunkify(
            this DataTable table,
            int chunkSize)
        {
            var start = 0;
            for (var i = 0; i < table.Rows.Count; i += chunkSize)
            {
                var tmp = table.Clone();
                var slice = table.Select().Skip(i).Take(chunkSize);
                foreach (var row in slice)
                {
                    tmp.ImportRow(row);
                }

                Log.Verbose("{0:N0}-{1:N0}/{2:N0}", start, i, table.Rows.Count);
                start = i;
                yield return tmp;
            }
        }

        /// <summary>
        /// Buffers items into chunk-sized lists, and totalSize is used only in the progress log.
        /// The same list object is yielded every time and is cleared when enumeration resumes, so a
        /// caller that keeps a chunk must copy it first.
        /// </summary>
        public static IEnumerable<IList<T>> AsChunks<T>(
            this IEnumerable<T> items,
            int chunk,
            long totalSize)
        {

            var start = 0L;
            var end = 0L;
            var output = new List<T>();
            foreach (var item in items)
            {
                end++;
                output.Add(item);
                if (output.Count >= chunk)
                {
                    Log.Verbose("{0:N0}-{1:N0}/{2:N0}", start, end, totalSize);
                    yield return output;
                    output.Clear();
                    start = end;
                }
            }

            // Flushes the remainder: 25 items with chunk 10 give lists of 10, 10 and then 5, while
            // an empty source yields nothing.
            if (output.Count > 0)
            {
                Log.Verbose("{0:N0}-{1:N0}/{2:N0}", start, end, totalSize);
                yield return output;
            }
        }

        public static IEnumerable<DataRow> FilterYear(
            this IEnumerable<DataRow> rows,
            string year)
        {
            // Because this is an iterator, the empty-year check runs on first enumeration and
            // yields no rows rather than leaving the rows unfiltered.
            if (string.IsNullOrEmpty(year))
            {
                yield break;
            }

            foreach (var row in rows)
            {
                var y = row.Field<string>("YearId");
                // YearId must equal year exactly and case-sensitively, and rows with a null YearId
                // are skipped.
                if (y != null && string.Equals(y, year))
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
            {
                yield break;
            }

            if (string.IsNullOrEmpty(make))
            {
                yield break;
            }

            // Make is matched as an upper-cased substring, so "for" matches a Makename of "Ford",
            // while year still needs an exact match.
            make = make.ToUpper();
            foreach (var row in rows)
            {
                var y = row.Field<string>("YearId");
                var m = row.Field<string>("Makename");
                if (y != null && m != null && string.Equals(y, year))
                {
                    m = m.ToUpper();
                    if (m.Contains(make))
                    {
                        yield return row;
                    }
                }
            }

        }

        /// <summary>
        /// Narrows like FilterModel and also requires modelname to contain model, ignoring case. An
        /// empty argument yields no rows, and a null in any of the three columns excludes the row.
        /// </summary>
        public static IEnumerable<DataRow> FilterSubModel(
            this IEnumerable<DataRow> rows,
            string year,
            string make,
            string model)
        {
            if (string.IsNullOrEmpty(year))
            {
                yield break;
            }

            if (string.IsNullOrEmpty(make))
            {
                yield break;
            }

            if (string.IsNullOrEmpty(model))
            {
                yield break;
            }

            model = model.ToUpper();
            make = make.ToUpper();
            foreach (var row in rows)
            {
                var y = row.Field<string>("YearId");
                var m = row.Field<string>("Makename");
                var _ = row.Field<string>("modelname");
                if (y != null && m != null && _ != null && string.Equals(y, year))
                {
                    m = m.ToUpper();
                    if (m.Contains(make))
                    {
                        _ = _.ToUpper();
                        if (_.Contains(model))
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
            if (string.IsNullOrEmpty(category))
            {
                yield break;
            }

            // Both sides are upper-cased before the substring test, and rows with a null Category
            // never match.
            category = category.ToUpper();
            foreach (var row in rows)
            {
                var c = row.Field<string>("Category");
                if (c != null)
                {
                    c = c.ToUpper();
                    if (c.Contains(category))
                    {
                        yield return row;
                    }
                }
            }
        }
    }

}
