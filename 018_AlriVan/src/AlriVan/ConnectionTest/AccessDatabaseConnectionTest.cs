/*
 * Checks that an Access file can be opened. The folder and file name are joined into the template
 * connection string, AlriVanWinWork turns that into the string actually used, and a connection is
 * opened and closed at once. The result comes back as a bool, with the exception message as the
 * error on failure.
 */
using AlriVan.App_Code;
using System;
using System.Data.OleDb;
using System.IO;

namespace AlriVan.ConnectionTest
{
    /// <summary>
    /// Opens an Access database file through the AlriVanWinWork connection string, whose
    /// |FOLDERPATH| becomes the file's path.
    /// </summary>
    public class AccessDatabaseConnectionTest : IConnectionTest
    {
        private readonly string _filePath;
        private readonly string _fileName;
        private readonly string _connectionString;

        public AccessDatabaseConnectionTest(string filePath, string fileName, string connectionString)
        {
            _filePath = filePath;
            _fileName = fileName;
            _connectionString = connectionString;
        }

        public bool TryCheckConnection(out string error)
        {
            try
            {
                // Path.Combine adds a separator only when the folder lacks one, e.g. C:\Shop and
                // data.mdb give C:\Shop\data.mdb.
                var connectionString = _connectionString.Replace("|FOLDERPATH|", Path.Combine(_filePath, _fileName));
                using (var connection = new OleDbConnection(AlriVanWinWork.GetWorkingConnectionString(connectionString)))
                {
                    connection.Open();
                }
                error = null;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, whether from a bad template, a missing file or the provider,
                // becomes false with its message; nothing is rethrown.
                error = ex.Message;
                return false;
            }
        }
    }
}
