using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Security.Cryptography;
using System.Text;

namespace ELVIREN.MeldaZa.Data
{
    /// <summary>
    /// Base class for a database.
    /// </summary>
    public abstract class DatabaseBase
    {
        /// <summary>
        /// Initailizes this class.
        /// </summary>
        protected DatabaseBase()
        {
        }
        /// <summary>
        /// Initailizes this class.
        /// </summary>
        /// <remarks>
        /// dbExceptionFactory can be null as OracleManagedDataAccess does not provide an Exception
        /// </remarks>
        /// <param name="connectionStringSettings"></param>
        /// <param name="dbProviderFactory"></param>
        /// <param name="dbExceptionFactory"></param>
        protected internal DatabaseBase(ConnectionStringSettings connectionStringSettings, DbProviderFactory dbProviderFactory, IDBExceptionFactory dbExceptionFactory)
        {
            ConnectionStringSettings = connectionStringSettings;
            DbProviderFactory = dbProviderFactory;
            DbExceptionFactory = dbExceptionFactory;
        }
        /// <summary>
        /// Gets the DbProviderFactory.
        /// </summary>
        public DbProviderFactory DbProviderFactory { get; private set; }

        /// <summary>
        /// Gets the Database Exception Factory.
        /// </summary>
        internal IDBExceptionFactory DbExceptionFactory { get; private set; }

        /// <summary>
        /// Create a DbCommand based on a ConnectionContext.
        /// </summary>
        /// <exception cref="FENSALIXException">
        /// An exception occurs creating the DbCommand.
        /// </exception>
        /// <param name="connectionContext"></param>
        /// <param name="commandText"></param>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public DbCommand CreateCommand(ConnectionContextVdb3 connectionContext, String commandText, CommandType commandType)
        {
            // The command joins the context's transaction; that value is null when none is open.
            DbCommand dbCommand = DbProviderFactory.CreateCommand();
            dbCommand.Connection = connectionContext.Connection;
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = commandType;
            dbCommand.Transaction = connectionContext.Transaction;
            return dbCommand;
        }
        /// <summary>
        /// Create a DbConnection.
        /// </summary>
        /// <exception cref="FENSALIXException">
        /// An exception occurs creating the DbConnection.
        /// </exception>
        /// <returns></returns>
        public DbConnection CreateConnection()
        {
            return CreateConnection(null); //Unencrypted connection string
        }
        /// <summary>
        /// Create a DbConnection.
        /// </summary>
        /// <exception cref="FENSALIXException">
        /// An exception occurs creating the DbConnection.
        /// </exception>
        /// <param name="symmetricAlgorithm"></param>
        /// <returns></returns>
        public DbConnection CreateConnection(SymmetricAlgorithm symmetricAlgorithm)
        {
            // The connection is returned unopened. Opening and disposing it is up to the caller.
            DbConnection dbConnection = DbProviderFactory.CreateConnection();
            // With an algorithm, the configured string must be Base64 ciphertext of ASCII text. An
            // empty configured string then decrypts to null.
            String connectionString = symmetricAlgorithm == null ? ConnectionStringSettings.ConnectionString : CryptoUtility.Decrypt(ConnectionStringSettings.ConnectionString, symmetricAlgorithm, Encoding.ASCII);
            dbConnection.ConnectionString = connectionString;
            return dbConnection;
        }
        /// <summary>
        /// Create a DbDataAdapter based on a DBCommand.
        /// </summary>
        /// <exception cref="FENSALIXException"/>
        /// <param name="command"></param>
        /// <returns></returns>
        public DbDataAdapter CreateDataAdapter(DbCommand command)
        {
            DbDataAdapter dataAdapter = DbProviderFactory.CreateDataAdapter();
            // Only SelectCommand is set, so the adapter can fill but has no insert, update or
            // delete commands.
            dataAdapter.SelectCommand = command;
            return dataAdapter;
        }
        /// <summary>
        /// Gets the database connection settings.
        /// </summary>
        public ConnectionStringSettings ConnectionStringSettings { get; private set; }
    }
}
