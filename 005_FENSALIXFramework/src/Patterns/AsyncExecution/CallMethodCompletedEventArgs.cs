using System.ComponentModel;

namespace FENSALIX.Framework.Patterns.AsyncExecution
{
    /// <summary>
    /// The event data of a completed asynchronous method call.
    /// </summary>
    public class CallMethodCompletedEventArgs : AsyncCompletedEventArgs
    {
        public CallMethodCompletedEventArgs(CallMethodAsyncState state)
            : base(state.Exception, false, state.AsyncOp.UserSuppliedState) { }
    }
}
