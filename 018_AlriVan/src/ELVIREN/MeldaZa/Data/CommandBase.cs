/*
 * Wraps one DbCommand that the context's database builds, and runs it either into a filled
 * DataTable or as a live data reader. Any exception thrown during that run goes through the
 * database's exception factory, so callers see its exception type instead of the provider's. The
 * context and its connection must stay open while the command runs and while a returned reader is
 * read. Dispose releases only the command, not the context.
 */
using System;
using System.Data;
using System.Data.Common;

namespace ELVIREN.MeldaZa.Data
{
    /// <summary>
    /// A DbCommand created by the context's database; provider errors come out through the
    /// database's exception factory.
    /// </summary>
    public abstract class CommandBase : IDisposable
    {
        protected CommandBase(ConnectionContextVdb3 connectionContext, string commandText, CommandType commandType)
        {
            ConnectionContext = connectionContext;
            // Errors from CreateCommand itself are not passed through the exception factory; only
            // the two Execute methods wrap failures.
            DbCommand = connectionContext.Database.CreateCommand(connectionContext, commandText, commandType);
        }

        protected ConnectionContextVdb3 ConnectionContext { get; private set; }

        protected DbCommand DbCommand { get; private set; }

        public DataTable ExecuteDataTable()
        {
            return Execute(() =>
            {
                var dataTable = new DataTable();
                using (DbDataAdapter adapter = ConnectionContext.Database.CreateDataAdapter(DbCommand))
                {
                    adapter.Fill(dataTable);
                }
                return dataTable;
            });
        }

        public IDataReader ExecuteReader()
        {
            // Only the ExecuteReader call itself is wrapped; errors raised later, while the caller
            // reads rows, reach the caller from the provider unchanged.
            return Execute(() => DbCommand.ExecuteReader());
        }

        private T Execute<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (Exception ex)
            {
                throw ConnectionContext.Database.DbExceptionFactory.Create(ex);
            }
        }

        public void Dispose()
        {
            DbCommand.Dispose();
        }
    }
}
