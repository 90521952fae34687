using System;
using System.Data.Common;
using System.Security.Cryptography;

namespace ELVIREN.MeldaZa.Data
{
    /// <summary>
    /// An open connection to a database (and the transaction its commands join, if any); disposing
    /// it closes the connection.
    /// </summary>
    public class ConnectionContextVdb3 : IDisposable
    {
        /// <summary>
        /// Opens a connection to the database; the connection string is decrypted with
        /// symmetricAlgorithm when one is given.
        /// </summary>
        public ConnectionContextVdb3(DatabaseBase database, SymmetricAlgorithm symmetricAlgorithm)
        {
            Database = database;
            Connection = database.CreateConnection(symmetricAlgorithm);
            try
            {
                Connection.Open();
            }
            catch (Exception ex)
            {
                Connection.Dispose();
                throw database.DbExceptionFactory.Create(ex);
            }
        }

        public DatabaseBase Database { get; private set; }

        public DbConnection Connection { get; private set; }

        public DbTransaction Transaction { get; private set; }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }
}
