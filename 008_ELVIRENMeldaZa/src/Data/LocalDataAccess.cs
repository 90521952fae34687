/*
 * Provides Dapper access to a SQLite database file chosen per account, opening a short-lived
 * connection in each method. The ELVIRENAppt table is created, read, inserted into, updated and
 * cleared with fixed SQL whose parameters come from ELVIRENApptModel properties. Query, Execute
 * and the table helpers run SQL supplied by the caller or build tables whose columns are all TEXT.
 * CheckForTableExists combines the helpers: it compares a table's current columns with the
 * requested ones and drops and recreates the table when they differ.
 */
using ELVIREN.MeldaZa.Application.Appointment.ValueObjects;
using Dapper;
using ELVIREN.MeldaZa.Core.Constants;
using ELVIREN.MeldaZa.Data.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace ELVIREN.MeldaZa.Data
{
    public class LocalDataAccess
    {
        private readonly string _connectionString;

        static LocalDataAccess()
        {
            // System.Data.SQLite 2 matches parameter names with their case unless told not to; the
            // SQL here names @accountid for the model's AccountId.
            SQLiteConnection.Changed += (sender, e) =>
            {
                // The handler hangs off a static event, so it applies to every SQLite command
                // created anywhere in the process, not just in this class.
                if (e.EventType == SQLiteConnectionEventType.NewCommand && e.Command is SQLiteCommand command)
                    command.Parameters.NoCase = true;
            };
        }

        public LocalDataAccess(string accountID)
        {

            // This is a global Dapper switch set on every construction; it lets a column such as
            // ESTIMATE_NUMBER fill the EstimateNumber property.
            DefaultTypeMap.MatchNamesWithUnderscores = true;
            _connectionString = GetConnectionString(accountID);
        }

        private string GetConnectionString(string accountID)
        {
            

            // Version = 3 selects the SQLite 3 file format; Paths.LocalDbPath decides which file
            // each account gets.
            return new SQLiteConnectionStringBuilder
                    {
                        DataSource = Paths.LocalDbPath(accountID),
                        Version = 3
                    }.ConnectionString;
        }

        /// <summary>
        /// Returns an unopened connection; Dapper opens it per call when needed, and the caller
        /// must dispose it.
        /// </summary>
        public SQLiteConnection GetConnection()
        {
            return new SQLiteConnection(_connectionString);
        }


        public void EnsureELVIRENApptTableCreated()
        {
            using (var cnn = GetConnection())
            {
                // IF NOT EXISTS lets this run on every start without error once the table exists;
                // note one column shares the table's name.
                cnn.Execute(@"CREATE TABLE IF NOT EXISTS ELVIRENAppt (
	[UniqueId] [varchar](10) NULL
	,[ESTIMATE_NUMBER] [varchar](10) NULL
	,[ClientApptID] [varchar](500) NULL
	,ELVIRENAppt [datetime] NULL
	,VastAppt [datetime] NULL
	,[ApptOriginated] [varchar](10) NULL
	,[accountid] [varchar](10)
	,ChangedInSMS [bit]
	)");
            }
        }

        public IEnumerable<ELVIRENApptModel> GetELVIRENAppts()
        {
            using (var cnn = GetConnection())
            {
                // Dapper buffers by default, so all rows are loaded into a list before the using
                // block disposes the connection.
                return cnn.Query<ELVIRENApptModel>(@"SELECT * FROM ELVIRENAppt");
            }
        }

        public int InsertELVIRENAppts(ELVIRENApptModel item)
        {
            // A null model inserts nothing and reports 0 rows; otherwise the result is the row
            // count, 1 for one model.
            if (item == null)
            {
                return 0;
            }



            using (var cnn = GetConnection())
            {
                return cnn.Execute(@"INSERT INTO ELVIRENAppt (
	[UniqueId]
	,[ESTIMATE_NUMBER]
	,[ClientApptID]
	,[ELVIRENAppt]
	,[VastAppt]
	,[ApptOriginated]
	,[accountid]
	,[ChangedInSMS]
	)
VALUES (@UniqueId
	,@EstimateNumber
	,@ClientApptID
	,@ELVIRENAppt
	,@VastAppt
	,@ApptOriginated
	,@accountid
	,@ChangedInSMS)", item);
            }
        }


        public int InsertELVIRENAppts(IEnumerable<ELVIRENApptModel> items)
        {
            // Any() walks the sequence once before Dapper walks it again, so a lazily built
            // sequence is evaluated twice.
            if (items == null || !items.Any())
            {
                return 0;
            }


            using (var cnn = GetConnection())
            {

                // Given a sequence, Dapper runs the INSERT once per item and sums the counts; each
                // insert commits on its own, unlike Execute below.
                return cnn.Execute(@"INSERT INTO ELVIRENAppt (
	[UniqueId]
	,[ESTIMATE_NUMBER]
	,[ClientApptID]
	,[ELVIRENAppt]
	,[VastAppt]
	,[ApptOriginated]
	,[accountid]
	,[ChangedInSMS]
	)
VALUES (@UniqueId
	,@EstimateNumber
	,@ClientApptID
	,@ELVIRENAppt
	,@VastAppt
	,@ApptOriginated
	,@accountid
	,@ChangedInSMS)", items);
            }
        }




        public int RemoveELVIRENAppts(ELVIRENApptModel item)
        {
            using (var cnn = GetConnection())
            {

                // Removes every row with the model's estimate number, not just one; a null
                // EstimateNumber matches nothing because = NULL is never true.
                return cnn.Execute($"DELETE FROM ELVIRENAppt WHERE ESTIMATE_NUMBER=@EstimateNumber", item);
            }
        }

        public int CleanNullELVIRENAppts()
        {
            using (var cnn = GetConnection())
            {

                // Covers the rows that the equality delete above can never match.
                return cnn.Execute($"DELETE FROM ELVIRENAppt WHERE ESTIMATE_NUMBER is NULL");
            }
        }

        public int UpdateELVIRENApptByUniqueId(string uniqueId, DateTime? date)
        {
            using (var cnn = GetConnection())
            {

                // Both date columns receive the same value; a null date clears both.
                return cnn.Execute($"UPDATE ELVIRENAppt SET ELVIRENAppt=@Date,VastAppt=@Date WHERE UniqueId=@UniqueId", new { UniqueId = uniqueId, Date = date });
            }
        }

        public int UpdateELVIRENApptByEstimateNumber(string estimateNumber, DateTime? date)
        {
            using (var cnn = GetConnection())
            {

                // Same update keyed on ESTIMATE_NUMBER, so every row with that estimate changes.
                return cnn.Execute($"UPDATE ELVIRENAppt SET VastAppt=@Date, ELVIRENAppt=@Date WHERE ESTIMATE_NUMBER=@EstimateNumber", new { EstimateNumber = estimateNumber, Date = date });
            }
        }

        public int ClearELVIRENAppts()
        {
            using (var cnn = GetConnection())
            {
                return cnn.Execute($"DELETE FROM ELVIRENAppt");
            }
        }

        public void Test()
        {
            List<ELVIRENApptModel> elvirenApptModels = new List<ELVIRENApptModel>()
            {
                new ELVIRENApptModel()
                {
                    AccountId = "accid",
                    ApptOriginated = "ELVIREN",
                    ChangedInSMS = true,
                    ClientApptID = "client",
                    EstimateNumber = "estimate",
                    ELVIRENAppt = DateTime.Today,
                    UniqueId = "122",
                    VastAppt = DateTime.Now
                }
            };

            // Insert, read and clear run in sequence, leaving the table empty afterward.
            InsertELVIRENAppts(elvirenApptModels);
            GetELVIRENAppts();
            ClearELVIRENAppts();
        }





        /// <summary>
        /// Runs arbitrary SQL; results are buffered before the connection closes.
        /// </summary>
        public IEnumerable<T> Query<T>(string query)
        {
            using (var cnn = GetConnection())
            {
                return cnn.Query<T>(query);
            }
        }


        /// <summary>
        /// Runs inside a transaction; any exception rolls it back and is passed on to the caller.
        /// </summary>
        public int Execute(string query, object param = null)
        {
            using (var cnn = GetConnection())
            {
                // BeginTransaction needs an open connection, so it is opened explicitly here.
                cnn.Open();
                using (var transaction = cnn.BeginTransaction())
                {
                    try
                    {



                        // Passing the transaction makes the command join it; Dapper rejects a
                        // command on a connection with an open transaction if none is given.
                        int affectedRows = cnn.Execute(query, param, transaction: transaction);

                        transaction.Commit();

                        return affectedRows;

                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        // A bare throw keeps the original stack trace after the rollback.
                        throw;
                    }
                }

            }
        }

        public void CheckForTableExists(string tableName, params string[] columnNames)
        {
            // An empty column list returns at once without checking or touching the table.
            if (columnNames.Length == 0)
            {
                return;
            }

            if (CheckIfTableExists(tableName))
            {

                var oldColumns = GetColumnNames(tableName);
                
                // Order matters but case does not: existing (a, b) vs requested (A, B) is equal,
                // so nothing changes; requested (b, a) or (a, b, c) differs, so the table and all
                // its rows are dropped and recreated.
                if (!oldColumns.SequenceEqual(columnNames, StringComparer.OrdinalIgnoreCase))
                {
                    DeleteTable(tableName);
                    CreateTable(tableName, columnNames);
                }

            }
            else
            {
                CreateTable(tableName, columnNames);
            }
        }

        public IEnumerable<string> GetColumnNames(string tableName)
        {
            using (var cnn = GetConnection())
            {

                return cnn.Query<string>(@"SELECT name FROM PRAGMA_TABLE_INFO(@TableName);", new { TableName = tableName });
            }
        }

        public bool CheckIfTableExists(string tableName)
        {
            using (var cnn = GetConnection())
            {

                // Counts entries of type table with that exact name in the schema catalog; any
                // match means it exists.
                return cnn.ExecuteScalar<int>(@"SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name=@TableName;", new { TableName = tableName }) > 0;
            }
        }


        public void DeleteTable(string tableName)
        {
            using (var cnn = GetConnection())
            {

                // Doubling single quotes keeps the whole name inside one quoted token; a null name
                // becomes ''.
                cnn.Execute($"DROP TABLE '{tableName?.Replace("'", "''")}'");
            }
        }


        public void CreateTable(string tableName, params string[] columnNames)
        {
            using (var cnn = GetConnection())
            {
                StringBuilder sql = new StringBuilder();
                // Doubled double quotes keep the identifier intact, e.g. my"t becomes "my""t".
                sql.AppendFormat("CREATE TABLE \"{0}\" (", tableName?.Replace("\"", "\"\""));
                sql.AppendLine();
                // Columns (a, b) yield  "a" TEXT, "b" TEXT, so every column is typed TEXT.
                var columns = string.Join(",",
                    columnNames.Select(x => $" \"{x?.Replace("\"", "\"\"")}\" TEXT")
                );
                sql.AppendLine(columns);
                sql.Append(");");

                cnn.Execute(sql.ToString());
            }
        }

    }
}
