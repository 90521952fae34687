/*
 * Builds and tests an OLE DB connection string for .mdb database files, and reads one table from
 * such a source into a DataTable. GetMDBConnection picks a template from appSettings by
 * application name and fills its |FOLDERPATH| placeholder from AlriVanSettings, or uses the stored
 * source string instead, then proves the result by opening a connection. GetMDBData narrows the
 * requested columns through Common.CheckColumnExists, returns an empty table when none survive,
 * and otherwise appends the account ID as a constant BigID column.
 */
using System;
using System.Data;
using System.Data.OleDb;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Data;
using System.Configuration;
using DbfDataReader;

namespace AlriVan.App_Code
{
    class MDBDataAccess
    {

        public static string GetMDBConnection()
        {
            string mdbConnection = string.Empty;
            // Spaces are stripped from the application name before it is compared with
            // SMSApp.Turns, and every other name gets the ROWriterConnection template.
            if( AlriVanSettings.Instance.ApplicationName.Replace(" ","")==SMSApp.Turns.ToString())
               mdbConnection= ConfigurationManager.AppSettings["RWTransferConnection"].ToString();
            else
                mdbConnection= ConfigurationManager.AppSettings["ROWriterConnection"].ToString();

            string folderPath = string.Empty;
            if (!string.IsNullOrWhiteSpace(AlriVanSettings.Instance.FilePath))
            {
                // With a database name set, the default file name is cut from the template, so the
                // value that replaces |FOLDERPATH| must name the file itself, e.g. FilePath
                // "C:\Data" and FilePathDBName "Shop.mdb" give "C:\Data\Shop.mdb".
                if (!string.IsNullOrWhiteSpace(AlriVanSettings.Instance.FilePathDBName))
                {
                    if (AlriVanSettings.Instance.ApplicationName.Replace(" ", "") == SMSApp.Turns.ToString())
                        mdbConnection = mdbConnection.Replace("\\CarTruckDatabase.5182010_MI4676.mdb", "");
                    else
                        mdbConnection = mdbConnection.Replace("\\ROWriter.mdb", "");

                    folderPath = AlriVanSettings.Instance.FilePath.Trim() + "\\" + AlriVanSettings.Instance.FilePathDBName.Trim();
                }
                else
                {
                    folderPath = AlriVanSettings.Instance.FilePath.Trim();
                }

                // User and password are appended only when both are set, and they travel inside
                // the placeholder value, so they land wherever |FOLDERPATH| sits in the template.
                if (!string.IsNullOrWhiteSpace(AlriVanSettings.Instance.FilePassword) && !string.IsNullOrWhiteSpace(AlriVanSettings.Instance.FileUserName))
                {
                    folderPath = folderPath + ";User=" + AlriVanSettings.Instance.FileUserName + ";password=" + AlriVanSettings.Instance.FilePassword;
                }
                mdbConnection = mdbConnection.Replace("|FOLDERPATH|", folderPath); 
            }
            else
            {
                mdbConnection = AlriVanSettings.Instance.SourceConnectionString;
            }
            // The open and close only prove the string works; a failure to open propagates as an
            // exception and no string is returned.
            OleDbConnection con = new OleDbConnection(mdbConnection);
            con.Open();
            con.Close();
            return mdbConnection;
        }

        public static DataTable GetMDBData(String SelectQuery,string ConnectionString,String TableName)
        {
            DataTable dtMdbStoreInfo = new DataTable();
           
            SelectQuery = Common.CheckColumnExists(TableName, SelectQuery, ConnectionString);

            if (!string.IsNullOrWhiteSpace(SelectQuery))
            {
                // Example: a checked list "Name,City" and table Store give "SELECT Name,City
                // ,@BigID FROM Store", and the placeholder then becomes the account ID as a quoted
                // literal with single quotes doubled, such as 'A1' AS BigID.
                SelectQuery = "SELECT " + SelectQuery + " ,@BigID FROM "+ TableName;
                SelectQuery = SelectQuery.Replace("@BigID", "'"+ AlriVanSettings.Instance.AccountID.Trim().Replace("'", "''") +"'"+ " AS BigID");
                DataTable dtMdbData = new DataTable();
                OleDbConnection cnn = new OleDbConnection(ConnectionString);
                
                try
                {
                    cnn.Open();
                    OleDbCommand myCommand = new OleDbCommand(SelectQuery, cnn);
                    OleDbDataAdapter myAdapter = new OleDbDataAdapter(myCommand);
                    myAdapter.Fill(dtMdbData);
                    cnn.Close();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return dtMdbData; 
            }

            return dtMdbStoreInfo;
        }
    }
}
