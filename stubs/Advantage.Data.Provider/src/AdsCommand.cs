// Stand-in for Advantage's AdsCommand (Advantage.Data.Provider is not served): runs the SQL on the
// connection's SQLite file; an engine error comes back as AdsException, as Advantage raises it.
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace Advantage.Data.Provider
{
    public sealed class AdsCommand : DbCommand
    {
        private readonly SQLiteCommand _inner = new SQLiteCommand();
        private AdsConnection _connection;

        public AdsCommand() { }

        public AdsCommand(string commandText, AdsConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText { get => _inner.CommandText; set => _inner.CommandText = value; }
        public override int CommandTimeout { get => _inner.CommandTimeout; set => _inner.CommandTimeout = value; }
        public override CommandType CommandType { get => _inner.CommandType; set => _inner.CommandType = value; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get => _inner.UpdatedRowSource; set => _inner.UpdatedRowSource = value; }

        public new AdsConnection Connection
        {
            get => _connection;
            set
            {
                _connection = value;
                _inner.Connection = value?.Inner;
            }
        }

        protected override DbConnection DbConnection { get => Connection; set => Connection = (AdsConnection)value; }
        protected override DbParameterCollection DbParameterCollection => _inner.Parameters;
        /// <summary>
        /// The setter casts to SQLiteTransaction, so only the SQLite transaction that
        /// AdsConnection.BeginTransaction hands back can be set here, where Advantage's command
        /// takes its own AdsTransaction.
        /// </summary>
        protected override DbTransaction DbTransaction { get => _inner.Transaction; set => _inner.Transaction = (SQLiteTransaction)value; }

        public override void Cancel() => _inner.Cancel();
        public override void Prepare() => _inner.Prepare();
        protected override DbParameter CreateDbParameter() => _inner.CreateParameter();

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Run(() => _inner.ExecuteReader(behavior));
        public override int ExecuteNonQuery() => Run(() => _inner.ExecuteNonQuery());
        public override object ExecuteScalar() => Run(() => _inner.ExecuteScalar());

        private static T Run<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (SQLiteException ex)
            {
                throw new AdsException(ex.Message, ex);
            }
        }
    }
}
