using System;
using System.Data;

namespace ELVIREN.MeldaZa.Data
{
    /// <summary>
    /// Names the ADO.NET provider a ConnectionContext can be created for; DBConnectionContextFactory
    /// compares it with the connection string's ProviderName.
    /// </summary>
    public interface IConnectionContextFactory
    {
        String ProviderName { get; }
    }

    /// <summary>
    /// Turns a provider's exception into a FENSALIXDataException (or one of its kinds).
    /// </summary>
    public interface IDBExceptionFactory
    {
        Exception Create(Exception ex);
    }

    /// <summary>
    /// A command of CommandType.Text over a ConnectionContext.
    /// </summary>
    public interface ITextCommand : IDisposable
    {
        DataTable ExecuteDataTable();
        IDataReader ExecuteReader();
    }
}
