using System;
using System.ComponentModel;

namespace FENSALIX.Framework.Patterns.AsyncExecution
{
    /// <summary>
    /// The outcome of one asynchronous function call: its error, its operation and its response.
    /// </summary>
    public sealed class CallFunctionAsyncState<T>
    {
        public CallFunctionAsyncState(Exception exception, AsyncOperation asyncOp, T response)
        {
            this.Exception = exception;
            this.AsyncOp = asyncOp;
            this.Response = response;
        }

        public Exception Exception { get; private set; }
        public AsyncOperation AsyncOp { get; private set; }
        public T Response { get; private set; }
    }
}
