/*
 * Loads a comma-separated file into a DataTable whose columns follow the file's header with
 * underscores removed. It then adds a BigID column, set to the given account ID on every row.
 */
using System;
using System.Data;
using FileHelpers;

namespace AlriVan.App_Code
{
    public class FENSALIXOneFileSend
    {
        public static DataTable ReadData(string accountId, string path)
        {
            DataTable dt = new DataTable();
            using (DataTable newTable = CsvEngine.CsvToDataTable(path, ','))
            {
                foreach (DataColumn colum in newTable.Columns)
                {
                    // Example: First_Name becomes FirstName; two headers that collapse to the same
                    // name make Columns.Add throw.
                    dt.Columns.Add(colum.ColumnName.Replace("_", string.Empty), colum.DataType);
                }

                dt.Columns.Add("BigID", typeof(string));

                foreach (DataRow rows in newTable.Rows)
                {
                    var values = new object[dt.Columns.Count];
                    for (int i = 0; i < rows.ItemArray.Length; i++)
                    {
                        values[i] = rows[i];
                    }
                    values[rows.ItemArray.Length] = accountId;
                    dt.Rows.Add(values);
                }
            }
            return dt;
        }
    }
}
