using System;
using System.Threading;

namespace FENSALIX.Framework.Threading
{
    /// <summary>
    /// A base implementation of a thread that gracefully allows for stopping the thread in a controlled manner.
    /// </summary>
    public abstract class WorkerThreadBase : IDisposable
    {
        private ManualResetEvent _threadHandle;
        private Thread _internalThread;
        private bool _isRunning;
        private Object _syncLock;
        /// <summary>
        /// -1 means Join waits indefinitely.
        /// </summary>
        private int _joinTimeoutMilliseconds = -1;

        protected WorkerThreadBase(string threadName)
        {
            this._isRunning = true;
            this._internalThread = null;
            this._syncLock = new Object();
            this._threadHandle = new ManualResetEvent(false);
            // The thread is created here but only runs after Start.
            this._internalThread = new Thread(this.Run);
            this._internalThread.Name = threadName;
        }

        protected WorkerThreadBase(bool autoStart, int joinTimeoutMilliseconds, string threadName)
            : this(threadName)
        {
            this._joinTimeoutMilliseconds = joinTimeoutMilliseconds;
            if (autoStart)
            {
                Start();
            }
        }

        /// <summary>
        /// Provides access to the internal thread object.
        /// </summary>
        public Thread Thread
        {
            get
            {
                return this._internalThread;
            }
        }

        #region Overrides of Object

        public override int GetHashCode()
        {
            // Equality and hashing are delegated to the underlying Thread. Equals therefore
            // compares obj with that Thread, not with another worker.
            return this._internalThread.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return this._internalThread.Equals(obj);
        }
        #endregion Overrides of Object

        public bool IsRunning
        {
            get 
            {
                bool rtn;
                // The flag is written from the caller of Kill and read by the worker loop, so both
                // sides take the lock.
                lock(this._syncLock)
                {
                    rtn = this._isRunning;
                }
                return rtn; 
            }
        }

        /// <summary>
        /// Sets the running status of the thread.
        /// </summary>
        private void setIsRunning(bool isRunning)
        {
            lock (this._syncLock)
            {
                this._isRunning = isRunning;
            }
        }

        /// <summary>
        /// Gets the ManualResetEvent object that consumers of the worker thread can use to create cross thread waits.
        /// The object calls the manualResetEvent's set method before shutting down in the finally clause of the Run method.
        /// Basically, if the object thread is no longer IsAlive, or running, the manual event is free.
        /// </summary>
        public WaitHandle Handle
        {
            get { return this._threadHandle; }
        }

        public virtual void Start()
        {
            this._internalThread.Start();
        }

        public void Dispose()
        {
            this.Kill();
            if (!this.IsAlive)
                this._threadHandle.Close();
        }

        public virtual void Run()
        {
            try
            {
                while (this.IsRunning)
                {
                    this.performTask();
                    // A short sleep between tasks keeps an idle performTask from spinning the CPU.
                    Thread.Sleep(10);
                }

            }
            finally
            {
                this._threadHandle.Set();
                // The handle stays open after Run ends so consumers can still wait on it; Dispose
                // closes it once the thread has ended.
            }
        }

        /// <summary>
        /// Allows derived classes to indicate the end of the thread.
        /// </summary>
        protected void setThreadHandle()
        {
            this._threadHandle.Set();
        }

        /// <summary>
        /// Does nothing if the thread object isn't alive, otherwise marks the thread as no longer running and then joins on the object for IsAlive to get set to false.
        /// </summary>
        public virtual void Kill()
        {
            if (!this.IsAlive)
                return;
            // Clearing the flag only ends the loop after the current performTask returns. Join
            // then waits up to the configured timeout.
            this.setIsRunning(false);
            Join();
        }

        /// <summary>
        /// Allows implementation of specific Work to be threaded.
        /// </summary>
        protected abstract void performTask();

        public void Join()
        {
            Join(this._joinTimeoutMilliseconds);
        }

        public bool Join(int millisecondsTimeout)
        {
            // A timeout of -1 becomes TimeSpan of -1 ms, which Thread.Join treats as an infinite
            // wait.
            var timeSpan = TimeSpan.FromMilliseconds(millisecondsTimeout);

            return this.Join(timeSpan);
        }

        public bool Join(TimeSpan timeout)
        {
            if (!this.IsAlive)
                return true;
            return this._internalThread.Join(timeout);
        }

        /// <summary>
        /// Get/Sets the name of the thread.
        /// </summary>
        public string Name { get { return this._internalThread.Name; } set { this._internalThread.Name = value; } }

        public bool IsAlive { get { return this._internalThread != null && this._internalThread.IsAlive; } }
    }
}
