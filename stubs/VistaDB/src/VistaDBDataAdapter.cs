// Stand-in for VistaDB's VistaDBDataAdapter, VistaDBProviderFactory and VistaDBException (VistaDB is
// not served).
using System;
using System.Data.Common;

namespace VistaDB.Provider
{
    /// <summary>
    /// The factory creates only connections, commands and adapters; DbProviderFactory returns null
    /// for parameters and command builders, which VistaDB's own factory makes.
    /// </summary>
    public sealed class VistaDBDataAdapter : DbDataAdapter
    {
        public VistaDBDataAdapter() { }

        public VistaDBDataAdapter(VistaDBCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }
    }

    public sealed class VistaDBProviderFactory : DbProviderFactory
    {
        public static readonly VistaDBProviderFactory Instance = new VistaDBProviderFactory();

        private VistaDBProviderFactory() { }

        public override DbConnection CreateConnection() => new VistaDBConnection();
        public override DbCommand CreateCommand() => new VistaDBCommand();
        public override DbDataAdapter CreateDataAdapter() => new VistaDBDataAdapter();
    }
}

namespace VistaDB.Diagnostic
{
    public class VistaDBException : DbException
    {
        public VistaDBException(int errorId, string message, Exception innerException) : base(message, innerException)
        {
            ErrorId = errorId;
        }

        /// <summary>The engine's error number (here the SQLite result code).</summary>
        public int ErrorId { get; }
    }
}
