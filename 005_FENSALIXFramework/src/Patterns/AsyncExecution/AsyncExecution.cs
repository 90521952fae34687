using System;
using System.ComponentModel;
using System.Threading;

using FENSALIX.Framework.Patterns.AsyncEventing;

namespace FENSALIX.Framework.Patterns.AsyncExecution
{
    /// <summary>
    /// The AsyncExecution class allows any syncrhonous function to be run
    /// asynchronously.
    /// </summary>
    public static class AsyncExecution
    {

        /// <summary>
        /// A thread safe class for the calling a function that calls back asynchronously
        /// using SynchonizationContext.Post()
        /// </summary>
        public sealed class FunctionCaller<TRequest, TResponse>
        {
            /// <summary>
            /// Represents an asynchronous function.
            /// </summary>
            public delegate TResponse OperationSignature(TRequest request);

            private delegate void CallFunctionWorkerEventHandler(AsyncOperation asyncOp);

            /// <summary>
            /// This event occurs when CallFunctionAsync() is called.
            /// </summary>
            public event EventHandler CallFunctionStarted;

            /// <summary>
            /// This event occurs when an asynchronous method has completed.
            /// </summary>
            public event CallFunctionCompletedEventHandler<TResponse> CallFunctionCompleted;

            #region Fields
            private bool _isBusy;
            private readonly bool _allowMultipleOutstandingOperations;
            private readonly OperationSignature _asyncOperation;
            private readonly SendOrPostCallback _onCallFunctionCompletedDelegate;
            #endregion
            #region Constructor(s)
            /// <summary>
            /// Initializes a new instance of the FunctionCaller class that may or may not
            /// handle multiple outstanding operations.
            /// </summary>
            public FunctionCaller(OperationSignature asyncOperation, bool allowMultipleOutstandingOperations)
                : this(asyncOperation)
            {
                // This runs after the chained constructor, so the null check and delegate setup
                // are already done.
                _allowMultipleOutstandingOperations = allowMultipleOutstandingOperations;
            }
            private readonly object _busySyncLock = new object();
            /// <summary>
            /// Initializes a new instance of the FunctionCaller class that is not capable
            /// of handling multiple outstanding operations.
            /// </summary>
            public FunctionCaller(OperationSignature asyncOperation)
            {
                Asserter.AssertIsNotNull("asyncOperation", asyncOperation);
                // The callback is built once and reused for every completion post.
                this._onCallFunctionCompletedDelegate = new SendOrPostCallback(this.callFunctionComplete);
                this._asyncOperation = asyncOperation;
            }
            #endregion

            #region Public Methods
            /// <summary>
            /// Calls an asynchronous function.
            /// </summary>
            /// <param name="requestPayload">The state of any function to be called</param>
            public void CallFunctionAsync(TRequest requestPayload)
            {
                // If another call is still running and overlap is not allowed, the request is
                // dropped without an exception, and neither the started event nor the completed
                // event is raised for it.
                if (!this.tryMarkControllerBusy())
                {
                    return;
                }
                // Raise the CallFunctionStarted event just before starting the async call.
                if (this.CallFunctionStarted != null)
                    this.CallFunctionStarted(this, EventArgs.Empty);
                try
                {
                    // AsyncOperationManager captures the current SynchronizationContext here, so
                    // this method should be called from the thread that is meant to receive the
                    // events.
                    AsyncOperation asyncOp = AsyncOperationManager.CreateOperation(requestPayload);
                    CallFunctionWorkerEventHandler callFunctionWorkerEventHandler = new CallFunctionWorkerEventHandler(this.callFunction);
                    callFunctionWorkerEventHandler.BeginInvoke(asyncOp, null, null);
                }
                catch (Exception)
                {
                    // If creating the operation or queuing the worker fails, the busy flag is
                    // reset so the caller is not locked out. The exception is then rethrown to the
                    // caller after CallFunctionStarted has already fired.
                    this._isBusy = false;
                    throw;
                }
            }
            #endregion
            #region Private and Unhandled Private Methods
            private void callFunctionCompletionMethod(CallFunctionAsyncState<TResponse> state)
            {
                // PostOperationCompleted marshals the event args onto the captured context and
                // ends the operation. The state object becomes the event args that handlers
                // receive.
                state.AsyncOp.PostOperationCompleted(this._onCallFunctionCompletedDelegate, new CallFunctionCompletedEventArgs<TResponse>(state));
            }
            private void callFunctionComplete(object eventArgs)
            {
                // The event is raised on the captured context. The args are cast back with as,
                // since SendOrPostCallback passes an untyped object.
                if (this.CallFunctionCompleted != null)
                    this.CallFunctionCompleted(this, eventArgs as CallFunctionCompletedEventArgs<TResponse>);
            }
            private void callFunction(AsyncOperation asyncOp)
            {
                Exception exception = null;
                // The request is carried as the operation's UserSuppliedState so that each
                // outstanding call keeps its own payload. This is what lets several calls overlap
                // when that is allowed.
                TRequest requestPayload = (TRequest)asyncOp.UserSuppliedState;
                TResponse response = default(TResponse);
                try
                {
                    response = this._asyncOperation(requestPayload);
                }
                catch (Exception ex)
                {
                    // Any exception from the function is wrapped and handed to the completion
                    // handler instead of escaping the worker thread. The inner exception holds the
                    // original error.
                    exception = new FENSALIXException("AsyncExecution.FunctionCaller<,>: error occured.", ex);
                }
                finally
                {
                    // The flag is cleared on the worker thread before completion is posted, so a
                    // new call can be accepted while this completion is still queued on the
                    // context.
                    this._isBusy = false;
                    // This runs in finally, so exactly one completion is posted per started call,
                    // whether the function returned or threw. On failure, the response stays
                    // default(TResponse).
                    this.callFunctionCompletionMethod(new CallFunctionAsyncState<TResponse>(exception, asyncOp, response));
                }
            }
            private bool tryMarkControllerBusy()
            {
                // When multiple outstanding operations are allowed, _isBusy is never set here. The
                // writes that clear it elsewhere then have no effect, and every call is accepted.
                if (!_allowMultipleOutstandingOperations)
                {
                    lock (this._busySyncLock)
                    {
                        if (this._isBusy)
                            return false;
                        _isBusy = true;
                    }
                }
                return true;
            }
            #endregion
        }

        /// <summary>
        /// A thread safe class for the calling a function that calls back asynchronously
        /// using SynchonizationContext.Post()
        /// </summary>
        public sealed class FunctionCaller<TResponse>
        {
            /// <summary>
            /// Represents an asynchronous function.
            /// </summary>
            public delegate TResponse OperationSignature();

            private delegate void CallFunctionWorkerEventHandler(AsyncOperation asyncOp);

            /// <summary>
            /// This event occurs when CallFunctionAsync() is called.
            /// </summary>
            public event EventHandler CallFunctionStarted;

            /// <summary>
            /// This event occurs when an asynchronous method has completed.
            /// </summary>
            public event CallFunctionCompletedEventHandler<TResponse> CallFunctionCompleted;

            #region Fields
            private bool _isBusy;
            private readonly bool _allowMultipleOutstandingOperations;
            private readonly OperationSignature _asyncOperation;
            private readonly SendOrPostCallback _onCallFunctionCompletedDelegate;
            #endregion
            #region Constructor(s)
            /// <summary>
            /// Initializes a new instance of the FunctionCaller class that may or may not
            /// handle multiple outstanding operations.
            /// </summary>
            public FunctionCaller(OperationSignature asyncOperation, bool allowMultipleOutstandingOperations)
                : this(asyncOperation)
            {
                _allowMultipleOutstandingOperations = allowMultipleOutstandingOperations;
            }
            private readonly object _busySyncLock = new object();
            /// <summary>
            /// Initializes a new instance of the FunctionCaller class that is not capable
            /// of handling multiple outstanding operations.
            /// </summary>
            public FunctionCaller(OperationSignature asyncOperation)
            {
                Asserter.AssertIsNotNull("asyncOperation", asyncOperation);
                this._onCallFunctionCompletedDelegate = new SendOrPostCallback(this.callFunctionComplete);
                this._asyncOperation = asyncOperation;
            }
            #endregion

            #region Public Methods
            /// <summary>
            /// Calls an asynchronous function.
            /// </summary>
            public void CallFunctionAsync()
            {
                if (!this.tryMarkControllerBusy())
                {
                    return;
                }
                // Raise the CallFunctionStarted event just before starting the async call.
                if (this.CallFunctionStarted != null)
                    this.CallFunctionStarted(this, EventArgs.Empty);
                try
                {
                    // This function takes no request, so a new Guid serves only as the operation's
                    // user state to keep each AsyncOperation distinct.
                    AsyncOperation asyncOp = AsyncOperationManager.CreateOperation(Guid.NewGuid());
                    CallFunctionWorkerEventHandler callFunctionWorkerEventHandler = new CallFunctionWorkerEventHandler(this.callFunction);
                    callFunctionWorkerEventHandler.BeginInvoke(asyncOp, null, null);
                }
                catch (Exception)
                {
                    this._isBusy = false;
                    throw;
                }
            }
            #endregion
            #region Private and Unhandled Private Methods
            private void callFunctionCompletionMethod(CallFunctionAsyncState<TResponse> state)
            {
                state.AsyncOp.PostOperationCompleted(this._onCallFunctionCompletedDelegate, new CallFunctionCompletedEventArgs<TResponse>(state));
            }
            private void callFunctionComplete(object eventArgs)
            {
                if (this.CallFunctionCompleted != null)
                    this.CallFunctionCompleted(this, eventArgs as CallFunctionCompletedEventArgs<TResponse>);
            }
            private void callFunction(AsyncOperation asyncOp)
            {
                Exception exception = null;
                TResponse response = default(TResponse);
                try
                {
                    response = this._asyncOperation();
                }
                catch (Exception ex)
                {
                    exception = new FENSALIXException("AsyncExecution.FunctionCaller<,>: error occured.", ex);
                }
                finally
                {
                    // Clearing the flag before posting lets a completion handler start another
                    // call.
                    this._isBusy = false;
                    // This always posts exactly one completion, carrying either the response or
                    // the wrapped exception.
                    this.callFunctionCompletionMethod(new CallFunctionAsyncState<TResponse>(exception, asyncOp, response));
                }
            }
            private bool tryMarkControllerBusy()
            {
                if (!_allowMultipleOutstandingOperations)
                {
                    lock (this._busySyncLock)
                    {
                        if (this._isBusy)
                            return false;
                        _isBusy = true;
                    }
                }
                return true;
            }
            #endregion
        }

        /// <summary>
        /// A thread safe class for the calling a void method that has a single
        /// parameter.
        /// </summary>
        public sealed class MethodCaller<TRequest>
        {
            #region Private Delegate
            private delegate void CallMethodWorkerEventHandler(AsyncOperation asyncOp);
            #endregion
            #region Public Delegate
            /// <summary>
            /// Represents an asynchronous method.
            /// </summary>
            public delegate void OperationSignature(TRequest request);
            #endregion

            /// <summary>
            /// This event occurs when CallMethodAsync() is called.
            /// </summary>
            public event EventHandler CallMethodStarted;

            /// <summary>
            /// This event occurs when an asynchronous method call has completed.
            /// </summary>
            public event CallMethodCompletedEventHandler CallMethodCompleted;

            #region Fields
            private bool _isBusy;
            private readonly bool _allowMultipleOutstandingOperations;
            private readonly OperationSignature _asyncOperation;
            private readonly SendOrPostCallback _onCallMethodCompletedDelegate;
            #endregion
            #region Constructor(s)
            /// <summary>
            /// Initializes a new instance of the MethodCaller class that may or may not
            /// handle multiple outstanding operations.
            /// </summary>
            public MethodCaller(OperationSignature asyncOperation, bool allowMultipleOutstandingOperations)
                : this(asyncOperation)
            {
                _allowMultipleOutstandingOperations = allowMultipleOutstandingOperations;
            }
            private readonly object _busySyncLock = new object();
            /// <summary>
            /// Initializes a new instance of the MethodCaller class that is not capable
            /// of handling multiple outstanding operations.
            /// </summary>
            public MethodCaller(OperationSignature asyncOperation)
            {
                Asserter.AssertIsNotNull("asyncOperation", asyncOperation);
                this._onCallMethodCompletedDelegate = new SendOrPostCallback(this.callMethodComplete);
                this._asyncOperation = asyncOperation;
            }
            #endregion

            #region Public Methods
            /// <summary>
            /// Calls an asynchronous method.
            /// </summary>
            /// <param name="requestPayload">The state of any method to be called</param>
            public void CallMethodAsync(TRequest requestPayload)
            {
                if (!this.tryMarkControllerBusy())
                {
                    return;
                }
                // Raise the CallMethodStarted event just before starting the async call.
                if (this.CallMethodStarted != null)
                    this.CallMethodStarted(this, EventArgs.Empty);
                try
                {
                    AsyncOperation asyncOp = AsyncOperationManager.CreateOperation(requestPayload);
                    CallMethodWorkerEventHandler callMethodWorkerEventHandler = new CallMethodWorkerEventHandler(this.callMethod);
                    callMethodWorkerEventHandler.BeginInvoke(asyncOp, null, null);
                }
                catch (Exception)
                {
                    this._isBusy = false;
                    throw;
                }
            }
            #endregion
            #region Private and Unhandled Private Methods
            /// <summary>
            /// A utility method used to report the completion of an
            /// asynchronous operation.
            /// </summary>
            private void callMethodCompletionMethod(CallMethodAsyncState state)
            {
                state.AsyncOp.PostOperationCompleted(this._onCallMethodCompletedDelegate, new CallMethodCompletedEventArgs(state));
            }
            private void callMethodComplete(object eventArgs)
            {
                if (this.CallMethodCompleted != null)
                    this.CallMethodCompleted(this, eventArgs as CallMethodCompletedEventArgs);
            }
            private void callMethod(AsyncOperation asyncOp)
            {
                Exception exception = null;
                // The payload comes back from UserSuppliedState, so overlapping calls do not share
                // request data.
                TRequest requestPayload = (TRequest)asyncOp.UserSuppliedState;
                try
                {
                    _asyncOperation(requestPayload);
                }
                catch (Exception ex)
                {
                    exception = new FENSALIXException("AsyncExecution.MethodCaller<>: error occured.", ex);
                }
                finally
                {
                    // The busy flag is released before completion is posted, so the caller may be
                    // re-entered from the completion handler.
                    this._isBusy = false;
                    // Completion carries only the wrapped exception, or null on success.
                    this.callMethodCompletionMethod(new CallMethodAsyncState(exception, asyncOp));
                }
            }
            private bool tryMarkControllerBusy()
            {
                if (!_allowMultipleOutstandingOperations)
                {
                    lock (this._busySyncLock)
                    {
                        if (this._isBusy)
                            return false;
                        _isBusy = true;
                    }
                }
                return true;
            }
            #endregion
        }

        /// <summary>
        /// A thread safe class for the calling a void method that has no
        /// parameters.
        /// </summary>
        public sealed class MethodCaller
        {
            #region Private Delegate
            private delegate void CallMethodWorkerEventHandler(AsyncOperation asyncOp);
            #endregion
            #region Public Delegate
            /// <summary>
            /// Represents an asynchronous method.
            /// </summary>
            public delegate void OperationSignature();
            #endregion

            /// <summary>
            /// This event occurs when CallMethodAsync() is called.
            /// </summary>
            public event EventHandler CallMethodStarted;

            /// <summary>
            /// This event occurs when an asynchronous method call has completed.
            /// </summary>
            public event CallMethodCompletedEventHandler CallMethodCompleted;

            #region Fields
            private bool _isBusy;
            private readonly bool _allowMultipleOutstandingOperations;
            private readonly OperationSignature _asyncOperation;
            private readonly SendOrPostCallback _onCallMethodCompletedDelegate;
            #endregion
            #region Constructor(s)
            /// <summary>
            /// Initializes a new instance of the MethodCaller class that may or may not
            /// handle multiple outstanding operations.
            /// </summary>
            public MethodCaller(OperationSignature asyncOperation, bool allowMultipleOutstandingOperations)
                : this(asyncOperation)
            {
                _allowMultipleOutstandingOperations = allowMultipleOutstandingOperations;
            }
            private readonly object _busySyncLock = new object();
            /// <summary>
            /// Initializes a new instance of the MethodCaller class that is not capable
            /// of handling multiple outstanding operations.
            /// </summary>
            public MethodCaller(OperationSignature asyncOperation)
            {
                Asserter.AssertIsNotNull("asyncOperation", asyncOperation);
                this._onCallMethodCompletedDelegate = new SendOrPostCallback(this.callMethodComplete);
                this._asyncOperation = asyncOperation;
            }
            #endregion

            #region Public Methods
            /// <summary>
            /// Calls an asynchronous method.
            /// </summary>
            public void CallMethodAsync()
            {
                if (!this.tryMarkControllerBusy())
                {
                    return;
                }
                // Raise the CallMethodStarted event just before starting the async call.
                if (this.CallMethodStarted != null)
                    this.CallMethodStarted(this, EventArgs.Empty);
                try
                {
                    // The Guid only gives a user state to the operation; it is never read back.
                    AsyncOperation asyncOp = AsyncOperationManager.CreateOperation(Guid.NewGuid());
                    CallMethodWorkerEventHandler callMethodWorkerEventHandler = new CallMethodWorkerEventHandler(this.callMethod);
                    callMethodWorkerEventHandler.BeginInvoke(asyncOp, null, null);
                }
                catch (Exception)
                {
                    this._isBusy = false;
                    throw;
                }
            }
            #endregion
            #region Private and Unhandled Private Methods
            /// <summary>
            /// A utility method used to report the completion of an
            /// asynchronous operation.
            /// </summary>
            private void callMethodCompletionMethod(CallMethodAsyncState state)
            {
                state.AsyncOp.PostOperationCompleted(this._onCallMethodCompletedDelegate, new CallMethodCompletedEventArgs(state));
            }
            private void callMethodComplete(object eventArgs)
            {
                if (this.CallMethodCompleted != null)
                    this.CallMethodCompleted(this, eventArgs as CallMethodCompletedEventArgs);
            }
            private void callMethod(AsyncOperation asyncOp)
            {
                Exception exception = null;
                try
                {
                    _asyncOperation();
                }
                catch (Exception ex)
                {
                    exception = new FENSALIXException("AsyncExecution.MethodCaller: error occured.", ex);
                }
                finally
                {
                    this._isBusy = false;
                    // One completion is posted per started call, even when the method throws.
                    this.callMethodCompletionMethod(new CallMethodAsyncState(exception, asyncOp));
                }
            }
            private bool tryMarkControllerBusy()
            {
                if (!_allowMultipleOutstandingOperations)
                {
                    lock (this._busySyncLock)
                    {
                        if (this._isBusy)
                            return false;
                        _isBusy = true;
                    }
                }
                return true;
            }
            #endregion
        }

        /// <summary>
        /// A thread safe class for the calling a void method that can raise
        /// events and has a single parameter.
        /// </summary>
        public sealed class ProgressMethodCaller<TRequest, TProgress>
        {
            #region Private Delegate
            private delegate void CallMethodWorkerEventHandler();
            #endregion
            #region Public Delegates
            public delegate void ProgressSignature(ConcreteProgressChangedEventArgs<TProgress> e);
            public delegate void OperationSignature(ProgressSignature onProgressChanged, TRequest request);
            #endregion

            /// <summary>
            /// This event occurs when CallMethodAsync() is called.
            /// </summary>
            public event EventHandler CallMethodStarted;

            /// <summary>
            /// This event occurs when an asynchronous method has reported progress.
            /// </summary>
            public event ConcreteProgressChangedEventHandler<TProgress> CallMethodProgressChanged;

            /// <summary>
            /// This event occurs when an asynchronous method call has completed.
            /// </summary>
            public event CallMethodCompletedEventHandler CallMethodCompleted;

            #region Fields
            private bool _isBusy;
            private readonly OperationSignature _asyncMethod;
            private AsyncOperation _asyncOp;
            private TRequest _request;
            private readonly SendOrPostCallback _onCallProgressChangedDelegate;
            private readonly SendOrPostCallback _onCallMethodCompletedDelegate;
            #endregion
            private readonly object _busySyncLock = new object();
            #region Constructor(s)
            /// <summary>
            /// Initializes a new instance of the ProgressMethodCaller class that is not capable
            /// of handling multiple outstanding operations.
            /// </summary>
            public ProgressMethodCaller(OperationSignature asyncMethod)
            {
                Asserter.AssertIsNotNull("asyncOperation", asyncMethod);
                this._onCallProgressChangedDelegate = new SendOrPostCallback(this.callProgressChanged);
                this._onCallMethodCompletedDelegate = new SendOrPostCallback(this.callMethodComplete);
                this._asyncMethod = asyncMethod;
            }
            #endregion

            #region Public Methods
            /// <summary>
            /// Calls an asynchronous method.
            /// </summary>
            /// <param name="requestPayload">The state of any method to be called</param>
            public void CallMethodAsync(TRequest requestPayload)
            {
                if (!this.tryMarkControllerBusy(requestPayload))
                {
                    return;
                }
                // Raise the CallMethodStarted event just before starting the async call.
                if (this.CallMethodStarted != null)
                    this.CallMethodStarted(this, EventArgs.Empty);
                try
                {
                    // _asyncOp is created from the stored _request. It captures the caller's
                    // SynchronizationContext, which is the thread or context where progress and
                    // completion events are raised.
                    _asyncOp = AsyncOperationManager.CreateOperation(this._request);
                    CallMethodWorkerEventHandler callMethodWorkerEventHandler = new CallMethodWorkerEventHandler(this.callMethod);
                    // Delegate BeginInvoke runs callMethod on a thread-pool thread and the async
                    // result is never collected. Each instance shares a single _asyncOp and
                    // _request, so only one run can be in flight per instance; the busy flag is
                    // what guarantees this.
                    callMethodWorkerEventHandler.BeginInvoke(null, null);
                }
                catch (Exception)
                {
                    this._isBusy = false;
                    throw;
                }
            }
            #endregion
            #region Private and Unhandled Private Methods
            /// <summary>
            /// A utility method used to report the completion of an
            /// asynchronous operation.
            /// </summary>
            private void callMethodCompletionMethod(CallMethodAsyncState state)
            {
                state.AsyncOp.PostOperationCompleted(this._onCallMethodCompletedDelegate, new CallMethodCompletedEventArgs(state));
            }
            private void callProgressChanged(object eventArgs)
            {
                if (this.CallMethodProgressChanged != null)
                    this.CallMethodProgressChanged(this, eventArgs as ConcreteProgressChangedEventArgs<TProgress>);
            }
            private void callMethodComplete(object eventArgs)
            {
                if (this.CallMethodCompleted != null)
                    this.CallMethodCompleted(this, eventArgs as CallMethodCompletedEventArgs);
            }
            private void progressChangedEventHandler(ConcreteProgressChangedEventArgs<TProgress> e)
            {
                // This runs on the worker thread each time the operation reports progress. Post
                // queues the handler onto the captured context, so CallMethodProgressChanged
                // handlers run there and never on the worker.
                _asyncOp.Post(this._onCallProgressChangedDelegate, e);
            }
            private void callMethod()
            {
                Exception exception = null;
                try
                {
                    ProgressSignature onProgressChanged = new ProgressSignature(this.progressChangedEventHandler);
                    _asyncMethod(onProgressChanged, this._request);
                }
                catch (Exception ex)
                {
                    exception = new FENSALIXException("AsyncExecution.MethodCaller<>: error occured.", ex);
                }
                finally
                {
                    // The busy flag is cleared before completion is posted. A completion handler
                    // can therefore call CallMethodAsync again straight away, and a new run can
                    // start before this completion event has been delivered.
                    AsyncOperation completedOp = this._asyncOp;
                    this._isBusy = false;
                    // Completion is always posted, even after a failure; the exception travels in
                    // the event args and is not thrown. PostOperationCompleted ends _asyncOp, so
                    // no progress report can be posted after this point.
                    this.callMethodCompletionMethod(new CallMethodAsyncState(exception, completedOp));
                }
            }
            /// <summary>
            /// Unlike the other callers, this one has no option for multiple outstanding
            /// operations. It always takes the lock and refuses overlapping calls, returning false
            /// so the new call is ignored silently.
            /// </summary>
            private bool tryMarkControllerBusy(TRequest request)
            {
                lock (this._busySyncLock)
                {
                    if (this._isBusy)
                        return false;
                    // The request is stored inside the lock, together with setting the busy flag,
                    // so that a refused call can never overwrite the payload of the run already in
                    // progress.
                    this._request = request;
                    _isBusy = true;
                    return true;
                }
            }
            #endregion
        }

        /// <summary>
        /// A thread safe class for the calling a function that calls back asynchronously
        /// using SynchonizationContext.Post() on an STA thread.
        /// </summary>
        public sealed class StaFunctionCaller<TRequest, TResponse>
        {
            /// <summary>
            /// Represents an asynchronous function.
            /// </summary>
            public delegate TResponse OperationSignature(TRequest request);

            /// <summary>
            /// This event occurs when CallFunctionAsync() is called.
            /// </summary>
            public event EventHandler CallFunctionStarted;

            /// <summary>
            /// This event occurs when an asynchronous method has completed.
            /// </summary>
            public event CallFunctionCompletedEventHandler<TResponse> CallFunctionCompleted;

            #region Fields
            private bool _isBusy;
            private readonly bool _allowMultipleOutstandingOperations;
            private readonly OperationSignature _asyncOperation;
            private readonly SendOrPostCallback _onCallFunctionCompletedDelegate;
            #endregion
            #region Constructor(s)
            /// <summary>
            /// Initializes a new instance of the StaFunctionCaller class that may or may not
            /// handle multiple outstanding operations.
            /// </summary>
            public StaFunctionCaller(OperationSignature asyncOperation, bool allowMultipleOutstandingOperations)
                : this(asyncOperation)
            {
                _allowMultipleOutstandingOperations = allowMultipleOutstandingOperations;
            }
            private readonly object _busySyncLock = new object();
            /// <summary>
            /// Initializes a new instance of the StaFunctionCaller class that is not capable
            /// of handling multiple outstanding operations.
            /// </summary>
            public StaFunctionCaller(OperationSignature asyncOperation)
            {
                Asserter.AssertIsNotNull("asyncOperation", asyncOperation);
                this._onCallFunctionCompletedDelegate = new SendOrPostCallback(this.callFunctionComplete);
                this._asyncOperation = asyncOperation;
            }
            #endregion

            #region Public Methods
            /// <summary>
            /// Calls an asynchronous function.
            /// </summary>
            /// <param name="requestPayload">The state of any function to be called</param>
            public void CallFunctionAsync(TRequest requestPayload)
            {
                if (!this.tryMarkControllerBusy())
                {
                    return;
                }
                // Raise the CallFunctionStarted event just before starting the async call.
                if (this.CallFunctionStarted != null)
                    this.CallFunctionStarted(this, EventArgs.Empty);
                try
                {
                    AsyncOperation asyncOp = AsyncOperationManager.CreateOperation(requestPayload);
                    // A dedicated thread is used instead of the pool, because pool threads are MTA
                    // and the apartment state must be set before Start. Apartment-sensitive work,
                    // such as COM components that need STA, can run here.
                    Thread thread = new Thread(new ParameterizedThreadStart(this.doWork));
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Name = "Background STA Thread";
                    // The AsyncOperation is passed as the thread start argument. doWork then reads
                    // the request back from it.
                    thread.Start(asyncOp);
                }
                catch (Exception)
                {
                    // Resetting the flag means a failed thread start does not leave the caller
                    // permanently busy.
                    this._isBusy = false;
                    throw;
                }
            }
            #endregion
            #region Private and Unhandled Private Methods
            private void callFunctionCompletionMethod(CallFunctionAsyncState<TResponse> state)
            {
                state.AsyncOp.PostOperationCompleted(this._onCallFunctionCompletedDelegate, new CallFunctionCompletedEventArgs<TResponse>(state));
            }
            private void callFunctionComplete(object eventArgs)
            {
                if (this.CallFunctionCompleted != null)
                    this.CallFunctionCompleted(this, eventArgs as CallFunctionCompletedEventArgs<TResponse>);
            }
            private void doWork(object data)
            {
                Exception exception = null;
                AsyncOperation asyncOp = data as AsyncOperation;
                TRequest requestPayload = (TRequest)asyncOp.UserSuppliedState;
                TResponse response = default(TResponse);
                try
                {
                    response = this._asyncOperation(requestPayload);
                }
                catch (Exception ex)
                {
                    // The error is reported through the completion event; it is not thrown on the
                    // STA thread.
                    exception = new FENSALIXException("AsyncExecution.FunctionCaller<,>: error occured.", ex);
                }
                finally
                {
                    // The STA thread clears the flag before posting, and the thread exits once the
                    // completion has been posted.
                    this._isBusy = false;
                    this.callFunctionCompletionMethod(new CallFunctionAsyncState<TResponse>(exception, asyncOp, response));
                }
            }
            private bool tryMarkControllerBusy()
            {
                if (!_allowMultipleOutstandingOperations)
                {
                    // The lock makes the check and the set one step, so two threads cannot both
                    // see the caller idle and start together.
                    lock (this._busySyncLock)
                    {
                        if (this._isBusy)
                            return false;
                        _isBusy = true;
                    }
                }
                return true;
            }
            #endregion
        }
    }
}
