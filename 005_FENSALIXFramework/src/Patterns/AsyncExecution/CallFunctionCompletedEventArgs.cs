using System.ComponentModel;

namespace FENSALIX.Framework.Patterns.AsyncExecution
{
    /// <summary>
    /// The event data of a completed asynchronous function call; Result holds the response.
    /// </summary>
    public class CallFunctionCompletedEventArgs<T> : AsyncCompletedEventArgs
    {
        private readonly T _result;

        public CallFunctionCompletedEventArgs(CallFunctionAsyncState<T> state)
            : base(state.Exception, false, state.AsyncOp.UserSuppliedState)
        {
            _result = state.Response;
        }

        /// <summary>
        /// The response of the function; throws the call's error when it failed.
        /// </summary>
        public T Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return _result;
            }
        }
    }
}
