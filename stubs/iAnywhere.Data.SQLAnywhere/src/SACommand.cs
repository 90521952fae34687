// Stand-in for SQL Anywhere's SACommand (iAnywhere.Data.SQLAnywhere is not served): runs the SQL on the
// connection's SQLite file; an engine error comes back as SAException, as SQL Anywhere raises it.
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace iAnywhere.Data.SQLAnywhere
{
    public sealed class SACommand : DbCommand
    {
        private readonly SQLiteCommand _inner = new SQLiteCommand();
        private SAConnection _connection;

        public SACommand() { }

        public SACommand(string commandText, SAConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText { get => _inner.CommandText; set => _inner.CommandText = value; }
        public override int CommandTimeout { get => _inner.CommandTimeout; set => _inner.CommandTimeout = value; }
        public override CommandType CommandType { get => _inner.CommandType; set => _inner.CommandType = value; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get => _inner.UpdatedRowSource; set => _inner.UpdatedRowSource = value; }

        public new SAConnection Connection
        {
            get => _connection;
            set
            {
                _connection = value;
                _inner.Connection = value?.Inner;
            }
        }

        protected override DbConnection DbConnection { get => Connection; set => Connection = (SAConnection)value; }
        protected override DbParameterCollection DbParameterCollection => _inner.Parameters;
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
                // The SQL text reaches SQLite unchanged. So SQL Anywhere syntax that SQLite lacks,
                // such as SELECT TOP n, fails here with an SAException, where SQL Anywhere would
                // run it.
                return action();
            }
            catch (SQLiteException ex)
            {
                throw new SAException(ex.Message, ex);
            }
        }
    }
}
