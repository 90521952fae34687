// Stand-in for SQL Anywhere's SAConnection (iAnywhere.Data.SQLAnywhere is not served): opens the SQLite
// database file named by "DBF" (or "DatabaseFile") in the connection string and hands every command
// on to it; GetSchema lists the tables and columns of that file.
using System.Data;
using System.Linq;
using System.Data.Common;
using System.Data.SQLite;

namespace iAnywhere.Data.SQLAnywhere
{
    public sealed class SAConnection : DbConnection
    {
        private string _connectionString;

        public SAConnection() { }

        public SAConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal SQLiteConnection Inner { get; private set; }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                _connectionString = value;
                var builder = new DbConnectionStringBuilder { ConnectionString = value };
                // Only DBF or DatabaseFile is read, and it opens a local SQLite file. Server, user
                // and password keys are ignored here, whereas SQL Anywhere uses them to reach and
                // log in to its database server.
                Inner = new SQLiteConnection("Data Source=" + (builder.ContainsKey("DBF") ? builder["DBF"] : builder["DatabaseFile"]));
            }
        }

        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;

        public override void Open()
        {
            try
            {
                Inner.Open();
            }
            catch (SQLiteException ex)
            {
                throw new SAException(ex.Message, ex);
            }
        }

        public override void Close() => Inner.Close();

        public override DataTable GetSchema(string collectionName) => GetSchema(collectionName, new string[0]);

        /// <summary>
        /// "Tables" (restrictions: owner, table name, table type) and "Columns" (owner, table name,
        /// column name), with the TABLE_NAME and COLUMN_NAME columns SQL Anywhere gives.
        /// </summary>
        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            var columns = collectionName == "Columns";
            var sql = columns
                ? "SELECT m.name AS TABLE_NAME, c.name AS COLUMN_NAME FROM sqlite_master m, pragma_table_info(m.name) c WHERE m.type = 'table'"
                : "SELECT name AS TABLE_NAME, 'BASE' AS TABLE_TYPE FROM sqlite_master WHERE type = 'table'";
            var schema = new DataTable(collectionName);
            using (var command = new SQLiteCommand(sql, Inner))
            using (var reader = command.ExecuteReader())
            {
                schema.Load(reader);
            }

            var names = new[] { "TABLE_NAME", columns ? "COLUMN_NAME" : "TABLE_TYPE" };
            foreach (DataRow row in schema.Select())
            {
                for (var i = 0; i < names.Length; i++)
                {
                    // Restriction 0, the owner, is never checked in this stub, so tables of every
                    // owner come back; SQL Anywhere filters by it.
                    var wanted = restrictionValues.ElementAtOrDefault(i + 1);
                    if (wanted != null && !string.Equals(wanted, (string)row[names[i]], System.StringComparison.OrdinalIgnoreCase))
                    {
                        schema.Rows.Remove(row);
                        break;
                    }
                }
            }

            return schema;
        }

        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);

        public new SACommand CreateCommand() => new SACommand(null, this);

        protected override DbCommand CreateDbCommand() => CreateCommand();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);
    }
}
