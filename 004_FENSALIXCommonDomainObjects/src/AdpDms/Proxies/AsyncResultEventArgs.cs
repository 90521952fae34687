namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies {
    using System.ComponentModel;

    /// <summary>
    /// Completed-event arguments of an async proxy call: the first result of the call, read
    /// through Result (which rethrows the call's error).
    /// </summary>
    public abstract class AsyncResultEventArgs<TResult> : AsyncCompletedEventArgs {
        private readonly object[] results;

        protected AsyncResultEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public TResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return (TResult)this.results[0];
            }
        }
    }
}
