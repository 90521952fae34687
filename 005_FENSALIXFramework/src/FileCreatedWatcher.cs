/*
 * Wraps a FileSystemWatcher so that creation notifications for files matching a filter in one
 * directory are forwarded to Created subscribers. Construction builds the inner watcher through
 * reinitialize, which also rebuilds it after a watcher error. Start and Stop store the desired
 * EnableRaisingEvents flag, and each rebuilt watcher copies it. Errors whose Win32 message matches
 * a lost network share are reported through NetworkErrorDetected without a rebuild, and failures
 * while rebuilding are reported the same way. Dispose sets a flag that makes the error handler
 * return early.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;

namespace FENSALIX.Framework
{
    public class FileCreatedWatcher : IDisposable
    {
        /// <summary>
        /// Replaced by each reinitialize and set to null by Dispose; Start and Stop skip it when
        /// null.
        /// </summary>
        private FileSystemWatcher _fileSystemWatcher;

        /// <summary>
        /// Notifications stay off until Start, because EnableRaisingEvents is still false when
        /// reinitialize copies it into the new watcher.
        /// </summary>
        public FileCreatedWatcher(string path, string filter)
        {
            _isDisposed = false;
            Path = path;
            Filter = filter;
            reinitialize();
        }

        private FileSystemEventHandler _createdCore;
        public event FileSystemEventHandler Created
        {
            // Lock-free subscribe: the combined delegate is published only if the field still
            // holds the value read, otherwise the loop retries with the value CompareExchange
            // returned.
            add
            {
                FileSystemEventHandler oldHandler;
                FileSystemEventHandler currentHandler = _createdCore;
                do
                {
                    oldHandler = currentHandler;
                    FileSystemEventHandler newHandler = (FileSystemEventHandler)Delegate.Combine(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange<FileSystemEventHandler>(ref _createdCore, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }
            // Same retry pattern as add, using Delegate.Remove.
            remove
            {
                FileSystemEventHandler oldHandler;
                FileSystemEventHandler currentHandler = _createdCore;
                do
                {
                    oldHandler = currentHandler;
                    FileSystemEventHandler newHandler = (FileSystemEventHandler)Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange<FileSystemEventHandler>(ref _createdCore, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }
        }

        /// <summary>
        /// Backing delegate for NetworkErrorDetected, maintained by the same compare-and-swap
        /// loops.
        /// </summary>
        private ErrorEventHandler _networkErrorDetectedCore;
        public event ErrorEventHandler NetworkErrorDetected
        {
            add
            {
                ErrorEventHandler oldHandler;
                ErrorEventHandler currentHandler = _networkErrorDetectedCore;
                do
                {
                    oldHandler = currentHandler;
                    ErrorEventHandler newHandler = (ErrorEventHandler)Delegate.Combine(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange<ErrorEventHandler>(ref _networkErrorDetectedCore, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }
            remove
            {
                ErrorEventHandler oldHandler;
                ErrorEventHandler currentHandler = _networkErrorDetectedCore;
                do
                {
                    oldHandler = currentHandler;
                    ErrorEventHandler newHandler = (ErrorEventHandler)Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref _networkErrorDetectedCore, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }
        }

        /// <summary>
        /// The old watcher is detached, disabled and disposed. After a 500 ms pause a new one is
        /// built for the same Path and Filter, taking the enabled state last set by Start or Stop.
        /// </summary>
        private void reinitialize()
        {
            if (_fileSystemWatcher != null)
            {
                _fileSystemWatcher.Created -= FileChangedWatcher_Created;
                _fileSystemWatcher.Error -= FileChangedWatcher_Error;
                _fileSystemWatcher.EnableRaisingEvents = false;
                _fileSystemWatcher.Dispose();
                _fileSystemWatcher = null;

                Thread.Sleep(500);
            }

            _fileSystemWatcher = new FileSystemWatcher(Path, Filter);
            _fileSystemWatcher.Created += FileChangedWatcher_Created;
            _fileSystemWatcher.Error += FileChangedWatcher_Error;
            _fileSystemWatcher.EnableRaisingEvents = EnableRaisingEvents;
        }

        /// <summary>
        /// Forwards each creation synchronously on the watcher's callback thread; with no
        /// subscribers it is dropped.
        /// </summary>
        private void FileChangedWatcher_Created(object sender, FileSystemEventArgs e)
        {
            if (_createdCore != null)
                _createdCore(this, e);
        }

        /// <summary>
        /// Exits after disposal. Apart from the two Win32 messages below, every error, including an
        /// ArgumentException, leads to a rebuild.
        /// </summary>
        private void FileChangedWatcher_Error(object sender, ErrorEventArgs e)
        {
            if (_isDisposed)
                return;

            var ex = e.GetException();

            // Check for Network Error...
            // See http://connect.microsoft.com/VisualStudio/feedback/details/386023/error-recovery-for-filesystemwatcher-doesnt-work-for-networked-drives
            if (ex is Win32Exception)
            {
                var win32Exp = ex as Win32Exception;
                // Matching compares the message text exactly; on a match the sender received from
                // the inner watcher is passed on with the original arguments, and the watcher is
                // left as it is.
                if (win32Exp.Message == "The specified network name is no longer available" || win32Exp.Message == "Incorrect function")
                {
                    if (_networkErrorDetectedCore != null)
                        _networkErrorDetectedCore(sender, e);
                    return;
                }
            }

            // ArgumentNullException is caught before ArgumentException because it derives from it;
            // both report the rebuild failure through NetworkErrorDetected, while other exceptions
            // propagate.
            try
            {
                reinitialize();
            }
            catch (ArgumentNullException exception)
            {
                if (_networkErrorDetectedCore != null)
                    _networkErrorDetectedCore(this, new ErrorEventArgs(exception));
            }
            catch (ArgumentException exception)
            {
                if (_networkErrorDetectedCore != null)
                    _networkErrorDetectedCore(this, new ErrorEventArgs(exception));
            }
        }

        /// <summary>
        /// The flag is stored before the null check so that a watcher rebuilt later still applies
        /// it.
        /// </summary>
        public void Start()
        {
            EnableRaisingEvents = true;
            if (_fileSystemWatcher == null)
                return;

            _fileSystemWatcher.EnableRaisingEvents = EnableRaisingEvents;
        }

        public void Stop()
        {
            EnableRaisingEvents = false;
            if (_fileSystemWatcher == null)
                return;

            _fileSystemWatcher.EnableRaisingEvents = EnableRaisingEvents;
        }

        public bool EnsureExists { get; set; }

        public string Path { get; private set; }

        public string Filter { get; private set; }

        public bool EnableRaisingEvents { get; private set; }


        #region IDisposable implemenation

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        ~FileCreatedWatcher()
        {
            Dispose(false);
        }

        private bool _isDisposed;
        /// <summary>
        /// _isDisposed is set on both paths so the error handler stops; only an explicit Dispose
        /// call disposes the inner watcher, and the finalizer leaves it alone.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            _isDisposed = true;

            if (disposing)
            {
                if (_fileSystemWatcher != null)
                {
                    _fileSystemWatcher.Changed -= FileChangedWatcher_Created;
                    _fileSystemWatcher.Error -= FileChangedWatcher_Error;
                    _fileSystemWatcher.EnableRaisingEvents = false;
                    _fileSystemWatcher.Dispose();
                    _fileSystemWatcher = null;
                }
            }
        }
        #endregion IDisposable implemenation

    }
}
