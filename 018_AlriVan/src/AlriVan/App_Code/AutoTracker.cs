/*
 * Reads the requested columns straight from a .DBF file named after the table in the configured
 * FilePath folder, and adds a BigID column holding the trimmed account ID when any rows come back.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AlriVan.AutoTracker;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using VistaDB;

namespace AlriVan.App_Code
{
    public class AutoTracker
    {
        public static DataTable GetAutoTrackerData(string SelectQuery, string ConnectionString, string TableName)
        {
            DataTable datatab = new DataTable();
           string columns = string.Empty;
            SelectQuery = SelectQuery.Replace("[", "");
            SelectQuery = SelectQuery.Replace("]", "");
            if (!string.IsNullOrWhiteSpace(SelectQuery))
            {
                // Takes the text between SELECT and ,@BigID (exact case) after brackets are
                // removed and splits it on commas without trimming; a query lacking ,@BigID after
                // SELECT makes this Substring throw to the caller.
                columns = SelectQuery.Substring(SelectQuery.IndexOf("SELECT") + 6, (SelectQuery.IndexOf(",@BigID") - (SelectQuery.IndexOf("SELECT") + 6)));
            }
            var columnslist = columns.Split(',');
            if (columnslist.Count() > 0)
            {
                // With FilePath "X" and table "Parts" the file read is X\Parts.DBF.
                string filePath = string.Join(@"\", AlriVanSettings.Instance.FilePath, TableName + ".DBF");
                if (!string.IsNullOrEmpty(filePath))
                {
                    using (Table DBFtable = Table.Open(filePath))
                    {
                        datatab = DBFtable.AsDataTable(columnslist);
                    }
                    // An empty result gets no BigID column; otherwise every existing row takes the
                    // trimmed account ID as the column default.
                    if (datatab.Rows.Count > 0)
                    {
                        DataColumn newcolumn = new DataColumn("BigID", typeof(System.String));
                        newcolumn.DefaultValue = AlriVanSettings.Instance.AccountID.Trim();
                        datatab.Columns.Add(newcolumn);
                    }
                }
            }
            return datatab;
        }
    }
}
