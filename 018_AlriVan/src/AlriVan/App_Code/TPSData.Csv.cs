/*
 * Reads a CSV file into a DataTable whose columns all hold strings. ExcelToDataTable takes the
 * first line as the column names and passes each later line to SplitCsvLine, which walks the line
 * one character at a time with a single flag for being inside quotes.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace AlriVan.App_Code
{
    partial class TPSData
    {
        /// <summary>
        /// Loads the CSV the TPS converter writes: the first line names the columns, every value is
        /// text; a quoted value may hold commas and doubled quotes.
        /// </summary>
        public static DataTable ExcelToDataTable(string csvFile)
        {
            DataTable dt = new DataTable();
            string[] lines = File.ReadAllLines(csvFile);
            // An empty file gives a table with no columns and no rows.
            if (lines.Length == 0)
            {
                return dt;
            }
            foreach (string column in SplitCsvLine(lines[0]))
            {
                dt.Columns.Add(column);
            }
            for (int i = 1; i < lines.Length; i++)
            {
                // Blank lines are skipped. A line with fewer values than columns leaves the
                // remaining cells DBNull, and values past the last column are dropped.
                if (lines[i].Length == 0)
                {
                    continue;
                }
                List<string> values = SplitCsvLine(lines[i]);
                DataRow row = dt.NewRow();
                for (int j = 0; j < values.Count && j < dt.Columns.Count; j++)
                {
                    row[j] = values[j];
                }
                dt.Rows.Add(row);
            }
            return dt;
        }

        private static List<string> SplitCsvLine(string line)
        {
            List<string> values = new List<string>();
            StringBuilder value = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                // Inside quotes, a doubled quote stands for one quote character. For the line
                // a,"x""y",b the fields are a, x"y and b.
                if (quoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"')
                {
                    value.Append('"');
                    i++;
                }
                else if (c == '"')
                {
                    quoted = !quoted;
                }
                else if (c == ',' && !quoted)
                {
                    values.Add(value.ToString());
                    value.Clear();
                }
                else
                {
                    value.Append(c);
                }
            }
            // The last field is added after the loop, so a trailing comma gives an empty last
            // field.
            values.Add(value.ToString());
            return values;
        }
    }
}
