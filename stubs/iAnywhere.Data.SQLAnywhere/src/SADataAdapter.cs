// Stand-in for SQL Anywhere's SADataAdapter and SAException (iAnywhere.Data.SQLAnywhere is not served).
using System;
using System.Data.Common;

namespace iAnywhere.Data.SQLAnywhere
{
    public sealed class SADataAdapter : DbDataAdapter
    {
        public SADataAdapter() { }

        public SADataAdapter(SACommand selectCommand)
        {
            SelectCommand = selectCommand;
        }
    }

    public sealed class SAException : DbException
    {
        public SAException(string message, Exception innerException) : base(message, innerException) { }
    }
}
