/*
 * Decides whether two DataRows are equal by checking every column in a stored column collection.
 * Null, DBNull and empty text count as the same value, and other values are compared by their text
 * without regard to case.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace ELVIREN.MeldaZa.Services
{
    internal class CustomDataRowComparer : IEqualityComparer<DataRow>
    {
        private readonly DataColumnCollection _columns;
        public CustomDataRowComparer(DataColumnCollection columns)
        {
            _columns = columns;
        }

        public bool Equals(DataRow x, DataRow y)
        {
            foreach (DataColumn col in _columns)
            {
                // Values are looked up by column name, so both rows need every column of the
                // stored collection or the indexer throws.
                if (!AreEqual(x[col.ColumnName], y[col.ColumnName]))
                    return false;
            }
            return true;
        }

        internal static bool AreEqual(object a, object b)
        {
            // Reference equality only; two separately boxed 5s fail here and are matched later by
            // their text.
            if (a == b)
                return true;
            // Null or empty text on one side matches DBNull on the other, e.g. "" against DBNull
            // gives true.
            if (string.IsNullOrEmpty(b?.ToString()) && a == DBNull.Value)
                return true;
            if (string.IsNullOrEmpty(a?.ToString()) && b == DBNull.Value)
                return true;

            if (a == null || a == DBNull.Value || b == null || b == DBNull.Value)
                return false;

            // Compares text forms, so 5 and "5" are equal, and so are "ABC" and "abc".
            return string.Equals(a.ToString(), b.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(DataRow obj)
        {
            // Hashes only the first column's text without case, so rows that Equals matches share
            // a hash, because DBNull's text is empty like "". An empty column collection makes
            // this throw.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(obj[_columns[0].ColumnName].ToString());
        }
    }
}
