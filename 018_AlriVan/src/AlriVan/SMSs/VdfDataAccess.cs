/*
 * Builds OLE DB connections through the VFPOLEDB provider to database files under the folder given
 * at construction. TestConnection opens one connection per name in a comma-separated list, so the
 * first database that cannot be opened surfaces as an exception. IsFileLocked lets subclasses
 * check whether a file can be opened exclusively.
 */
using System.Data.OleDb;
using System.IO;

namespace AlriVan.SMSs
{
    public class VdfDataAccess
    {
        protected readonly string _folderPath;

        public VdfDataAccess(string folderPath)
        {
            _folderPath = folderPath;
        }

        public OleDbConnection GetConnection(string database)
        {
            // The database name is joined to the folder, so "data" and "cust.dbc" give Data
            // Source=data\cust.dbc;.
            var connStr = "Provider=VFPOLEDB.1;Data Source=" + Path.Combine(_folderPath, database) + ";";
            return new OleDbConnection(connStr);
        }

        public virtual void TestConnection(string databases)
        {
            // Names are trimmed, so "a.dbc, b.dbc" opens both files. Each connection is disposed
            // right after Open succeeds.
            foreach (string db in databases.Split(',')) {
                using (var conn = GetConnection(db.Trim()))
                    conn.Open();
            }
        }

        protected virtual bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;
            
            try
            {
                // FileShare.None fails while any other handle is open, and that failure is how a
                // lock is detected.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
            
            // Reached only when the exclusive open succeeded and the stream was closed again.
            return false;
        }
    }
}
