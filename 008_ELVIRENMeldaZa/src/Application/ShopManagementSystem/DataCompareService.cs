/*
 * Filters rows from a stream of incoming tables against a baseline table and splits the rows that
 * survive into batches. GetUniqueRows seeds a hash set with the baseline rows using
 * CustomDataRowComparer, then adds each incoming row to it. Rows the set accepts are new to both
 * the baseline and the earlier incoming rows, and they are copied into batches of at most size
 * rows. The comparer matches rows on the baseline's column names, treats null and empty values as
 * equal, and compares other values as case-insensitive text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ELVIREN.MeldaZa.Domain.Models;
using Serilog;

namespace ELVIREN.MeldaZa.Application.ShopManagementSystem;

public class DataCompareService
{
    private readonly ILogger _logger = Log.ForContext<DataCompareService>();

    /// <summary>
    /// An iterator, so nothing runs until the caller enumerates it, and the summary log is written
    /// only when enumeration reaches the end. With size 2 and three new rows, it yields one table
    /// of two rows, then a final table of one.
    /// </summary>
    public IEnumerable<DataTable> GetUniqueRows(DataTable previous, IEnumerable<DataTable> currentEnumerable, int size)
    {
        var tableName = previous.TableName;

        int totalLocalRows = previous.Rows.Count;
        long totalUniqueRows = 0;
        long totalLiveRows = 0;
        CustomDataRowComparer comparer = new CustomDataRowComparer(previous.Columns);
        DataTable dataTable = null!;
        HashSet<DataRow> uniqueRowSet = new (previous.Rows.Cast<DataRow>(), comparer);
        foreach (DataTable current in currentEnumerable)
        {
            if (current != null && current.Rows != null)
            {
                // The batch schema comes from the first non-null incoming table, not from the
                // baseline.
                dataTable ??= current.Clone();
                foreach (DataRow row in current.Rows)
                {
                    if (uniqueRowSet.Add(row))
                    {
                        totalUniqueRows++;
                        dataTable.ImportRow(row);
                        if (dataTable.Rows.Count >= size)
                        {
                            yield return dataTable;
                            dataTable = current.Clone();
                        }
                    }
                }
                totalLiveRows += current.Rows.Count;
            }
        }
        if ((dataTable != null) && (dataTable.Rows.Count > 0))
        {
            yield return dataTable;
        }

        _logger.Information("{TableName} transfer complete: Local:{Local}, Live:{Live}, Unique: {Unique}", tableName, totalLocalRows, totalLiveRows, totalUniqueRows);
    }
}

internal class CustomDataRowComparer : IEqualityComparer<DataRow>
{
    private readonly DataColumnCollection _columns;

    public CustomDataRowComparer(DataColumnCollection columns)
    {
        _columns = columns;
    }

    public bool Equals(DataRow x, DataRow y)
    {
        foreach (DataColumn column in _columns)
        {
            if (!AreEqual(x[column.ColumnName], y[column.ColumnName]))
                return false;
        }

        return true;
    }

    internal static bool AreEqual(object a, object b)
    {
        // This is reference equality only, so two separately boxed 5s fall through to the text
        // comparison below.
        if (a == b)
        {
            return true;
        }

        if (string.IsNullOrEmpty(b?.ToString()) && a == DBNull.Value)
        {
            return true;
        }

        if (string.IsNullOrEmpty(a?.ToString()) && b == DBNull.Value)
        {
            return true;
        }

        if (a == null || a == DBNull.Value || b == null || b == DBNull.Value)
        {
            return false;
        }

        return string.Equals(a.ToString(), b.ToString(), StringComparison.OrdinalIgnoreCase);
    }

    public int GetHashCode(DataRow obj)
    {
        // Only the first baseline column is hashed, so rows that share it go to Equals for the
        // full check.
        return StringComparer.OrdinalIgnoreCase.GetHashCode(obj[_columns[0].ColumnName].ToString()!);
    }
}
