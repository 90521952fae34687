using System;
using System.Threading;

/// <summary>
/// Disposable Abstract class that implements IDisposable pattern. 
/// Use this to make any class Disposible.
/// </summary>
namespace FENSALIX.Framework.Patterns
{
    /// <summary>
    /// Disposable Abstract class that implements IDisposable pattern. 
    /// Use this to make any class Disposible.
    /// </summary>
    public abstract class DisposableBase : IDisposable
    {
        #region IDisposable pattern

        private EventHandler DisposedDelegates;

        /// <summary>
        /// Gets a value indicating whether this instance is disposed.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is disposed, otherwise <c>false</c>.
        /// </value>
        public Boolean IsDisposed
        {
            get;
            private set;
        }//---------------------------------------------

        /// <summary>
        /// When disposing, this method runs immediately. 
        /// </summary>
        /// <param name="disposing"></param>
        protected abstract void Dispose(Boolean disposing);

        /// <summary>
        /// Gets wether the object is currently disposing.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is disposing; otherwise, <c>false</c>.
        /// </value>
        public Boolean Disposing
        {
            get;
            private set;
        }//---------------------------------------------

        /// <summary>
        /// Subscribers to this event will be notified when the object is disposed.
        /// The EventArgs object is always EventArgs.Empty.
        /// </summary>
        public event EventHandler Disposed
        {
            add
            {
                // Lock-free subscribe: snapshot the list, combine, and publish only if the field
                // still holds the snapshot, otherwise retry with the newer value. Delegates are
                // immutable, so a lost race never loses a handler.
                EventHandler eventHandler = this.DisposedDelegates;
                EventHandler originalValue;
                do
                {
                    originalValue = eventHandler;
                    EventHandler newValue = (EventHandler)System.Delegate.Combine(originalValue, value);
                    eventHandler = Interlocked.CompareExchange(ref this.DisposedDelegates, newValue, originalValue);
                }
                while ((object)eventHandler != (object)originalValue);
            }
            remove
            {
                // Same compare-and-swap retry as add; removing a handler that is not subscribed
                // leaves the list unchanged.
                EventHandler eventHandler = this.DisposedDelegates;
                EventHandler originalValue;
                do
                {
                    originalValue = eventHandler;
                    EventHandler newValue = (EventHandler)System.Delegate.Remove(originalValue, value);
                    eventHandler = Interlocked.CompareExchange(ref this.DisposedDelegates, newValue, originalValue);
                }
                while ((object)eventHandler != (object)originalValue);
            }
        }


        /// <summary>
        /// Releases all resources used by this <see cref="DisposableBase"/> object.
        /// </summary>
        /// <remarks>
        /// Call this method when you are finished using the <see cref="DisposableBase"/>. The
        /// method leaves the <see cref="DisposableBase"/> in an unusable state. After calling
        /// this method, you must release all references to the <see cref="DisposableBase"/> so
        /// the garbage collector can reclaim the memory that the
        /// <see cref="DisposableBase"/> was occupying.
        /// </remarks>
        public void Dispose()
        {
            // Guards re-entry, so a Dispose call made from Dispose(true) or from a Disposed
            // handler returns at once.
            if (!Disposing && !IsDisposed)
            {
                try
                {
                    // Set before Dispose(true) so overrides and handlers see the object as
                    // disposing.
                    Disposing = true;
                    Dispose(true);
                    GC.SuppressFinalize(this);

                    // Handlers are raised only if Dispose(true) returned without throwing.
                    if (DisposedDelegates != null)
                    {
                        DisposedDelegates(this, EventArgs.Empty);
                    }
                }
                finally
                {
                    // Runs even when cleanup throws, so the object is still marked disposed.
                    Disposing = false;
                    IsDisposed = true;
                }
            }
        }




        /// <summary>
        /// Do not use, implement Dispose(Boolean) in your derived classes instead.
        /// </summary>
        ~DisposableBase()
        {
            // Runs on the finalizer thread only if SuppressFinalize was not reached.
            Dispose(false);
        }


        #endregion
    }

}
