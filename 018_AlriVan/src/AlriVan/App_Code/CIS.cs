/*
 * Loads an XML export, whose path is stored in the ConnectionString setting, into a DataSet, then
 * shapes one of its tables to the requested column list. GetCISData rereads and reparses the file
 * on every call through DataReadFromCIS.
 */
using Interop.QBXMLRP2;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace AlriVan.App_Code
{
    /// <summary>
    /// Reads an XML export file rather than a database, then trims it to the requested columns the
    /// same way as the FENSALIX One reader.
    /// </summary>
    class CIS
    {
        public static DataSet DataReadFromCIS()
        {
            string data = File.ReadAllText(AlriVanSettings.Instance.ConnectionString);
            // Rewrites three fixed text fragments before parsing: two spaced phrases are joined
            // into single words, and one closing tag is renamed.
            data = data.Replace("Extract mnagement System", "ExtractmnagementSystem").Replace("Management System Version", "ManagementSystemVersion").Replace("</A.A.A.>", "</A.A.A.license>");
            XmlDocument xmlOut = new XmlDocument();
            xmlOut.LoadXml(data);
            XmlNodeReader reader = new XmlNodeReader(xmlOut);
            DataSet dataset = new DataSet();
            dataset.ReadXml(reader);
            return dataset;
        }
        public static DataTable GetCISData(string Query, string DestinationTable, string ConnectionString)
        {
            DataTable DataTable_ImportOrExport = new DataTable();
            // Null when the file yields no table named DestinationTable, and then the column code
            // below throws.
            DataTable_ImportOrExport = DataReadFromCIS().Tables[DestinationTable];
            List<string> columnslist = Query.Split(',').ToList();
            // The last comma piece, the @BigID part, is dropped; in each remaining piece SELECT
            // becomes a space and brackets are removed, and the removal loop repeats the same
            // cleaning.
            columnslist.RemoveAt(columnslist.Count - 1);

            for (int i = 0; i < columnslist.Count; i++)
            {
                string columnname = columnslist[i].Replace("SELECT", " ").Replace("[", "").Replace("]", "").Trim();
                // Requested columns that the file lacks are added as empty string columns, so the
                // output has every requested column.
                if (!DataTable_ImportOrExport.Columns.Contains(columnname))
                {
                    DataTable_ImportOrExport.Columns.Add(columnname);
                }
            }
            List<string> removecolumns = new List<string>();
            for (int i = 0; i < DataTable_ImportOrExport.Columns.Count; i++)
            {
                bool check = false;
                for (int j = 0; j < columnslist.Count; j++)
                {
                    string columnname = columnslist[j].Replace("SELECT", " ").Replace("[", "").Replace("]", "").Trim();
                    // Matching is by substring: a requested Name keeps both Name and CustomerName,
                    // while a column that contains no requested name is removed.
                    if (DataTable_ImportOrExport.Columns[i].ColumnName.Contains(columnname))
                    {
                        check = true;
                    }
                }
                if (!check)
                {
                    removecolumns.Add(DataTable_ImportOrExport.Columns[i].ColumnName);
                }
            }
            for (int i = 0; i < removecolumns.Count; i++)
            {
                DataTable_ImportOrExport.Columns.Remove(removecolumns[i]);
            }
            // Every row, existing ones included, gets the trimmed account ID as BigID through the
            // default value.
            DataColumn newcolumn = new DataColumn("BigID", typeof(System.String));
            newcolumn.DefaultValue = AlriVanSettings.Instance.AccountID.Trim();
            DataTable_ImportOrExport.Columns.Add(newcolumn);
            return DataTable_ImportOrExport;
        }
    }
}
