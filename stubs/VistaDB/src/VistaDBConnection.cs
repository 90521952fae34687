// Stand-in for VistaDB's VistaDBConnection (VistaDB is not served): opens the SQLite
// file named by "Data Source" in the connection string and hands every command on to it. VistaDB's
// catalog table [database schema] is a view over SQLite's own: typeid 1 rows are the tables,
// typeid 3 rows their columns (foreignReference is the table's objectId).
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using VistaDB.Diagnostic;

namespace VistaDB.Provider
{
    public sealed class VistaDBConnection : DbConnection
    {
        private const string SchemaView = "CREATE TEMP VIEW IF NOT EXISTS [database schema] AS"
            + " SELECT name AS objectId, 1 AS typeid, name, NULL AS foreignReference FROM main.sqlite_master WHERE type = 'table'"
            + " UNION ALL SELECT m.name || '.' || c.name, 3, c.name, m.name FROM main.sqlite_master m, pragma_table_info(m.name) c WHERE m.type = 'table'";

        private string _connectionString;

        public VistaDBConnection() { }

        public VistaDBConnection(string connectionString)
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
                Inner = new SQLiteConnection("Data Source=" + builder["Data Source"]);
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
                using (var command = new SQLiteCommand(SchemaView, Inner))
                {
                    command.ExecuteNonQuery();
                }
            }
            catch (SQLiteException ex)
            {
                throw new VistaDBException((int)ex.ResultCode, ex.Message, ex);
            }
        }

        public override void Close() => Inner.Close();

        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);

        public new VistaDBCommand CreateCommand() => new VistaDBCommand(null, this);

        protected override DbCommand CreateDbCommand() => CreateCommand();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);
    }
}
