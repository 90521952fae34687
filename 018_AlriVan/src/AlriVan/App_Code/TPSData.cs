/*
 * Exports a TPS data file to CSV through an external Java process, then loads the CSV into a
 * DataTable shaped by the column list of a SQL-like query. GetTPSData deletes any old CSV first,
 * so a CSV exists afterwards only if ExecuteCommand wrote one; otherwise an empty table is
 * returned. The loaded table is trimmed to the query's columns and stamped with the account ID.
 * For the AutoTracker application, two vehicle columns are also removed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Domain.Constants;

namespace AlriVan.App_Code
{
    partial class TPSData
    {
        public static DataTable GetTPSData(string Connectionstring, string destinationTableName, string Query)
        {
            DataTable dt = new DataTable();
            // Takes the text between SELECT and ,@BigID as the column list. Both markers must be
            // present, in that order, or Substring throws; for "SELECT [a], [b],@BigID FROM t" it
            // yields " [a], [b]".
            string selectQuery = Query.Substring((Query.IndexOf("SELECT") + 6), (Query.IndexOf(",@BigID") - (Query.IndexOf("SELECT") + 6)));
            // Connectionstring is used as a folder here: the TPS file is that folder plus the
            // table name and a .TPS extension.
            var databaseTPSFull = Connectionstring + @"\" + destinationTableName + ".TPS";
            if (!Directory.Exists(Application.StartupPath + @"\CSVFile\"))
            {
                Directory.CreateDirectory((Application.StartupPath + @"\CSVFile"));
            }
            string csvFile = Application.StartupPath + @"\CSVFile\" + destinationTableName + ".csv";
            // Deleting a stale export means the File.Exists check below only passes for output
            // written by this run.
            if (File.Exists(csvFile))
            {
                File.Delete(csvFile);
            }
            // The TPS path follows -s and the CSV path follows -t. ExecuteCommand logs its errors
            // instead of throwing, so a failure shows only as a missing CSV.
            ExecuteCommand("-s \"" + databaseTPSFull + "\" -t \"" + csvFile + "\" -compare -owner -password -e -i -direct");

            if (File.Exists(csvFile))
            {

                // The CSV path is passed to ExcelToDataTable, and its result becomes the working
                // table.
                dt = ExcelToDataTable(csvFile);
                string[] DbColumns = selectQuery.Split(',');
                for (int i = 0; i < DbColumns.Length; i++)
                {
                    // Requested columns missing from the CSV are added empty, so the result
                    // carries every queried column even when the export left one out.
                    string colName = DbColumns[i].Replace("[", "").Replace("]", "").Trim();
                    if (!dt.Columns.Contains(colName))
                    {
                        dt.Columns.Add(colName);
                    }
                }
                List<string> inputColumnsRemove = new List<string>();
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    bool isColExists = false;
                    for (int j = 0; j < DbColumns.Length; j++)
                    {
                        string colName = DbColumns[j].Replace("[", "").Replace("]", "").Trim();
                        // This is a substring test. A CSV column is kept when any requested name
                        // appears inside it, so a request for comment also keeps Veh:comment.
                        if (dt.Columns[i].ColumnName.Contains(colName))
                        {
                            isColExists = true;
                        }

                    }
                    if (!isColExists)
                    {
                        inputColumnsRemove.Add(dt.Columns[i].ColumnName);
                    }
                }
                // Names are gathered first and removed afterwards, because removing inside the
                // loop over dt.Columns would shift the indexes.
                for (int i = 0; i < inputColumnsRemove.Count; i++)
                {
                    dt.Columns.Remove(inputColumnsRemove[i]);
                }

                // BigID is added only when there are rows, so an empty result has no BigID column.
                if (dt.Rows.Count > 0)
                {
                    dt.Columns.Add("BigID", typeof(string));
                    foreach (DataRow dr in dt.Rows)
                    {
                        dr["BigID"] = AlriVanSettings.Instance.AccountID;
                    }
                }
                if (AlriVanSettings.Instance.ApplicationName == SMSApp.AutoTracker.ToString())
                {
                    DataColumnCollection columns = dt.Columns;
                    if (columns.Contains("Veh:comment"))
                    {
                        dt.Columns.Remove("Veh:comment");
                    }

                    if (columns.Contains("Veh:vinstuff"))
                    {
                        dt.Columns.Remove("Veh:vinstuff");
                    }

                }
            }
            return dt;
        }

        public static void ExecuteCommand(string parameter)
        {
            try
            {
                // Runs java -jar with the jar path taken from the FileUserName setting, followed
                // by the given arguments. When that setting is blank, nothing runs. When JavaPath
                // does not exist, a log row is written. Any exception is logged, not thrown.
                if (!string.IsNullOrWhiteSpace(AlriVanSettings.Instance.FileUserName.ToString()))
                {
                    if (File.Exists(PrerequistesConstants.JavaPath))
                    {
                        var processInfo = new System.Diagnostics.ProcessStartInfo(PrerequistesConstants.JavaPath, "")
                        {
                            Arguments = "-jar " + " \"" + AlriVanSettings.Instance.FileUserName.ToString() + "\" " + parameter,
                            CreateNoWindow = true,
                            UseShellExecute = false,
                            RedirectStandardError = true,
                            RedirectStandardOutput = true
                        };
                        var process = System.Diagnostics.Process.Start(processInfo);
                        var errorTask = process.StandardError.ReadToEndAsync();
                        // WaitForExit waits at most one second. ReadToEnd on standard output then
                        // blocks until the process closes that stream, so the call normally
                        // returns only after the export ends.
                        process.WaitForExit(1000);
                        var output = process.StandardOutput.ReadToEnd();
                        var error = errorTask.Result;
                        var exitCode = process.ExitCode;
                        process.Close();
                    }
                    else
                    {
                        Common.InsertErrorLogInformationIntoTable("ExecuteCommand: No Java Path getting or no java software install for AutoRepairBoss OR Garage Parner Pro application", AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                    }
                }
            }

            catch (Exception ex)
            {
                Common.ErrorLog("ExecuteCommand : " + ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
            }
        }


    }
}
