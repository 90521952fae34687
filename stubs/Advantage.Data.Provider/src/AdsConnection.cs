// Stand-in for Advantage's AdsConnection (Advantage.Data.Provider is not served): opens the SQLite
// file named by "Data Source" in the connection string and hands every command on to it.
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace Advantage.Data.Provider
{
    public sealed class AdsConnection : DbConnection
    {
        private string _connectionString;

        public AdsConnection() { }

        public AdsConnection(string connectionString)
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
                // Only Data Source is kept here; any other keyword, such as Advantage's ServerType
                // or TableType, is dropped, and a string without Data Source makes the builder's
                // indexer throw.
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
            }
            catch (SQLiteException ex)
            {
                throw new AdsException(ex.Message, ex);
            }
        }

        public override void Close() => Inner.Close();

        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);

        public new AdsCommand CreateCommand() => new AdsCommand(null, this);

        protected override DbCommand CreateDbCommand() => CreateCommand();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);
    }
}
