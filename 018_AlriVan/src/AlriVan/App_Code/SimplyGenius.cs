/*
 * Reads the requested columns of one table through OLE DB and adds the account ID as a constant
 * BigID column. Brackets are stripped before Common.CheckColumnExists filters the list to existing
 * columns. An empty result gives an empty table, and open or fill errors are rethrown.
 */
using System;
using System.Data;
using System.Data.OleDb;
using ELVIREN.MeldaZa.Data;

namespace AlriVan.App_Code
{
    public class SimplyGenius
    {
        public static DataTable GetSimplyGeniusData(String SelectQuery, String ConnectionString, String TableName)
        {
            DataTable dtSimplyGenius = new DataTable();
            SelectQuery = SelectQuery.Replace("[", "");
            SelectQuery = SelectQuery.Replace("]", "");
            SelectQuery = Common.CheckColumnExists(TableName, SelectQuery, ConnectionString);
            if (!string.IsNullOrWhiteSpace(SelectQuery))
            {
                SelectQuery = "SELECT " + SelectQuery + " ,@BigID FROM " + TableName;
                // Single quotes in the account ID are doubled so it stays one SQL literal, e.g.
                // A'1 becomes 'A''1' AS BigID.
                SelectQuery = SelectQuery.Replace("@BigID", "'" + AlriVanSettings.Instance.AccountID.Trim().Replace("'", "''") + "'" + " AS BigID");

                OleDbConnection cnn = new OleDbConnection(ConnectionString);

                try
                {
                    cnn.Open();
                    OleDbCommand myCommand = new OleDbCommand(SelectQuery, cnn);
                    OleDbDataAdapter myAdapter = new OleDbDataAdapter(myCommand);
                    myAdapter.Fill(dtSimplyGenius);
                    cnn.Close();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            return dtSimplyGenius;
        }

    }
}
