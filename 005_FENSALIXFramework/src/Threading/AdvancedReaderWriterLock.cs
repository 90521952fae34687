using System;
using System.Threading;

namespace FENSALIX.Framework.Threading
{
    /// <summary>
    /// Provides support for reader and writer locks using the IDisposable using statement.
    /// </summary>
    public sealed class AdvancedReaderWriterLock
    {
        #region Fields

        /// <summary>
        /// The underlying .net reader writer lock that initializes in an unlocked state.
        /// </summary>
        private ReaderWriterLock _lock;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Creates a new instance of the advanced reader writer lock.
        /// </summary>
        public AdvancedReaderWriterLock()
        {
            // Each adapter takes the lock when it is created and releases it when it is disposed.
            // The calling thread must not dispose the adapter from another thread.
            this._lock = new ReaderWriterLock();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the disposable reader lock class.
        /// Use this property with the .net using keyword to call a reader lock that is automatically disposed at the end of the using.
        /// </summary>
        public IDisposable ReaderLock
        {
            // Every read of this property acquires the reader lock, so it must be disposed exactly
            // once, as in a using block.
            get { return new ReaderLockAdapter(_lock); }
        }

        /// <summary>
        /// Gets the disposable writer lock class.
        /// Use this property with the .net using keyword to call a writer lock that is automatically disposed at the end of the using.
        /// </summary>
        public IDisposable WriterLock
        {
            get { return new WriterLockAdapter(_lock); }
        }

        #endregion Properties

        #region Nested Classes

        /// <summary>
        /// Provides a class to house the pertinent reader writer lock and aquire a lock in the constructor.
        /// </summary>
        private class ReaderLockAdapter : IDisposable
        {
            private ReaderWriterLock _lock;

            public ReaderLockAdapter(ReaderWriterLock newlock)
            {
                this._lock = newlock;
                // A timeout of -1 waits indefinitely.
                this._lock.AcquireReaderLock(-1);
            }

            #region IDisposable Members

            /// <summary>
            /// Always releases the reader lock on object disposal.
            /// </summary>
            public void Dispose()
            {
                this._lock.ReleaseReaderLock();
            }

            #endregion IDisposable Members
        }

        /// <summary>
        /// Provides a class to house the pertinent reader writer lock and aquire a lock in the constructor.
        /// </summary>
        private class WriterLockAdapter : IDisposable
        {
            private ReaderWriterLock _lock;

            public WriterLockAdapter(ReaderWriterLock newLock)
            {
                this._lock = newLock;
                // A timeout of -1 waits indefinitely. A thread that already holds a reader lock
                // and asks for a writer lock this way deadlocks.
                this._lock.AcquireWriterLock(-1);
            }

            #region IDisposable Members

            /// <summary>
            /// Always releases the writer lock on object disposal.
            /// </summary>
            public void Dispose()
            {
                this._lock.ReleaseWriterLock();
            }

            #endregion IDisposable Members
        }

        #endregion Nested Classes
    }
}
