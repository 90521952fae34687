// Stand-in for Advantage's AdsDataAdapter and AdsException (Advantage.Data.Provider is not served).
using System;
using System.Data.Common;

namespace Advantage.Data.Provider
{
    public sealed class AdsDataAdapter : DbDataAdapter
    {
        public AdsDataAdapter() { }

        public AdsDataAdapter(AdsCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }
    }

    public sealed class AdsException : DbException
    {
        /// <summary>
        /// The message carried here is SQLite's own text, not an Advantage error message.
        /// </summary>
        public AdsException(string message, Exception innerException) : base(message, innerException) { }
    }
}
