/*
 * Turns a comma-separated text file into a DataTable named Customers, with column names from the
 * first line and a BigID column holding the configured account ID.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using FENSALIX.Framework;
using System.IO;

namespace AlriVan.App_Code
{
    public class GBMS
    {
        public static DataTable GetDataSourceFromFile(String SourceFilePath)
        {
            DataTable dt = new DataTable("Customers");

            string[] columns = null;

            string[] lines = File.ReadAllLines(SourceFilePath);

            if (lines.Count() > 0)
            {

                columns = lines[0].Split(new char[] { ',' });

                foreach (var column in columns)
                {
                    dt.Columns.Add(column);
                }

            }

            for (int i = 1; i < lines.Count(); i++)
            {
                DataRow dr = dt.NewRow();

                string[] values = lines[i].Split(new char[] { ',' });

                // Each line is split on every comma. Values beyond the header's column count are
                // dropped, and missing ones stay DBNull.
                for (int j = 0; j < values.Count() && j < columns.Count(); j++)
                {
                    dr[j] = values[j];
                }
                dt.Rows.Add(dr);
            }

            // An empty file, or one holding only a header, gets no BigID column.
            if (dt.Rows.Count > 0)
            {
                dt.Columns.Add("BigID", typeof(string));
                foreach (DataRow row in dt.Rows)
                {
                    row["BigID"] = AlriVanSettings.Instance.AccountID;
                }
            }

            return dt;
        }

    }
}
