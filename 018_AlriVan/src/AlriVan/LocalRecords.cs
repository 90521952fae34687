/*
 * Records in a SQLite file which review entries were already handled, with one identical
 * five-column table per source. TestConnection has to run first because it creates the folder and
 * tables. Each check or insert then opens its own short-lived connection. A stored row matches
 * only when all five values are equal.
 */
using System;
using System.Data.SQLite;
using System.IO;
using ELVIREN.MeldaZa.Data.Requests;
using Serilog;

namespace AlriVan
{
    /// <summary>
    /// The local store (a SQLite file in the program data folder) of the reviews already sent to
    /// the web API, so a scraper sends each review once.
    /// </summary>
    public class LocalRecords
    {
        private static LocalRecords _instance;
        private readonly string _connectionString;

        /// <summary>
        /// Created on first access and reused afterwards; the public constructor can point a
        /// separate store at another file.
        /// </summary>
        public static LocalRecords Instance => _instance ?? (_instance = new LocalRecords(Path.Combine(ELVIREN.MeldaZa.Core.Constants.Paths.BaseDataDirectory, "LocalRecords.db3")));

        public LocalRecords(string path)
        {
            // Only the connection string is kept; nothing is opened until a statement runs.
            _connectionString = new SQLiteConnectionStringBuilder { DataSource = path, Version = 3 }.ConnectionString;
        }

        /// <summary>Opens the store and creates its tables; a failure is logged, not thrown.</summary>
        public bool TestConnection()
        {
            try
            {
                // SQLite cannot create the file in a missing folder, so the folder is made first
                // from the path read back out of the connection string.
                Directory.CreateDirectory(Path.GetDirectoryName(new SQLiteConnectionStringBuilder(_connectionString).DataSource));
                foreach (var table in new[] { "GoogleRecords", "YelpRecords", "SureCriticRecords" })
                {
                    // IF NOT EXISTS lets this run at every start without touching stored rows.
                    Execute($"CREATE TABLE IF NOT EXISTS {table} (AccountId INTEGER, RequestURL TEXT, Name TEXT, Date TEXT, Comments TEXT)");
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception from folder or table creation becomes false, leaving the caller to
                // decide whether to go on.
                Log.Error(ex, "Failed to open the local records store");
                return false;
            }
        }

        public bool IsGoogleRecordExists(InsertGoogleRecordRequest item) => Exists("GoogleRecords", item.AccountId, item.RequestURL, item.Name, item.Date, item.Comments);

        public void InsertGoogleRecord(InsertGoogleRecordRequest item) => Insert("GoogleRecords", item.AccountId, item.RequestURL, item.Name, item.Date, item.Comments);

        public bool IsYelpRecordExists(InsertYelpRecordRequest item) => Exists("YelpRecords", item.AccountID, item.RequestURL, item.Name, item.Date, item.Comments);

        public void InsertYelpRecord(InsertYelpRecordRequest item) => Insert("YelpRecords", item.AccountID, item.RequestURL, item.Name, item.Date, item.Comments);

        public bool IsSureCriticRecordExists(InsertSureCriticRecordRequest item) => Exists("SureCriticRecords", item.AccountID, item.RequestURL, item.Name, item.Date, item.Comments);

        public void InsertSureCriticRecord(InsertSureCriticRecordRequest item) => Insert("SureCriticRecords", item.AccountID, item.RequestURL, item.Name, item.Date, item.Comments);

        private bool Exists(string table, int accountId, string url, string name, string date, string comments)
        {
            // AccountId is compared with = but the text columns with IS, so a null name or comment
            // still matches a stored null; with = such a row would never be found and would be
            // inserted again.
            using (var connection = new SQLiteConnection(_connectionString))
            using (var command = Command(connection, $"SELECT COUNT(*) FROM {table} WHERE AccountId=@AccountId AND RequestURL IS @RequestURL AND Name IS @Name AND Date IS @Date AND Comments IS @Comments", accountId, url, name, date, comments))
            {
                connection.Open();
                // COUNT(*) comes back as a 64-bit integer, hence the conversion; any count above
                // 0, such as 2 duplicate rows, means the record is known.
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// No uniqueness is enforced by the tables, so inserting the same values twice stores two
        /// rows; Exists is the only guard.
        /// </summary>
        private void Insert(string table, int accountId, string url, string name, string date, string comments)
        {
            using (var connection = new SQLiteConnection(_connectionString))
            using (var command = Command(connection, $"INSERT INTO {table} (AccountId, RequestURL, Name, Date, Comments) VALUES (@AccountId, @RequestURL, @Name, @Date, @Comments)", accountId, url, name, date, comments))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Builds the parameter set shared by both statements; the command is bound to the
        /// connection but not opened, and the caller disposes both.
        /// </summary>
        private static SQLiteCommand Command(SQLiteConnection connection, string sql, int accountId, string url, string name, string date, string comments)
        {
            var command = new SQLiteCommand(sql, connection);
            command.Parameters.AddWithValue("@AccountId", accountId);
            command.Parameters.AddWithValue("@RequestURL", url);
            command.Parameters.AddWithValue("@Name", name);
            command.Parameters.AddWithValue("@Date", date);
            command.Parameters.AddWithValue("@Comments", comments);
            return command;
        }

        private void Execute(string sql)
        {
            using (var connection = new SQLiteConnection(_connectionString))
            using (var command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
