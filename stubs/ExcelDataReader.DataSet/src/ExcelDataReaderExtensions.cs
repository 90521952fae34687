// Stand-in for ExcelDataReader.DataSet (not served): AsDataSet over the served ExcelDataReader. One
// table per sheet, named after it, with columns Column0, Column1, ... and an empty cell as DBNull.
using System;
using System.Data;

namespace ExcelDataReader
{
    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader self)
        {
            var dataSet = new DataSet();
            self.Reset();
            do
            {
                var table = new DataTable(self.Name);
                while (self.Read())
                {
                    while (table.Columns.Count < self.FieldCount)
                    {
                        table.Columns.Add("Column" + table.Columns.Count, typeof(object));
                    }

                    var row = table.NewRow();
                    for (var i = 0; i < self.FieldCount; i++)
                    {
                        row[i] = self.GetValue(i) ?? DBNull.Value;
                    }

                    table.Rows.Add(row);
                }

                dataSet.Tables.Add(table);
            }
            while (self.NextResult());

            return dataSet;
        }
    }
}
