using System;
using System.ComponentModel;

namespace FENSALIX.Framework.Patterns.AsyncExecution
{
    /// <summary>
    /// The outcome of one asynchronous method call: its error and its operation.
    /// </summary>
    public sealed class CallMethodAsyncState
    {
        public CallMethodAsyncState(Exception exception, AsyncOperation asyncOp)
        {
            this.Exception = exception;
            this.AsyncOp = asyncOp;
        }

        public Exception Exception { get; private set; }
        public AsyncOperation AsyncOp { get; private set; }
    }
}
