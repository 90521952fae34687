/*
 * Wraps a FileSystemWatcher so that change notifications for files matching a filter in one
 * directory reach subscribers, optionally only once the file can be opened for reading. The
 * constructor builds the inner watcher through reinitialize, which also rebuilds it after most
 * watcher errors. Start and Stop store the desired EnableRaisingEvents flag, and every rebuilt
 * watcher inherits it. When EnsureExists is set, each change goes to a thread-pool item that polls
 * the file before raising Changed. Recognized network or directory errors go to
 * NetworkErrorDetected instead, and Dispose sets a flag that stops pending polls and error
 * handling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;

namespace FENSALIX.Framework
{
    public class FileChangedWatcher : IDisposable
    {
        /// <summary>
        /// Replaced whenever reinitialize runs and set to null by Dispose, so Start and Stop check
        /// it for null before use.
        /// </summary>
        private FileSystemWatcher _fileSystemWatcher;

        /// <summary>
        /// Events stay off after construction because EnableRaisingEvents is still false when
        /// reinitialize copies it; Start must be called to receive notifications. An invalid path
        /// or filter throws here from the FileSystemWatcher constructor.
        /// </summary>
        public FileChangedWatcher(string path, string filter)
        {
            _isDisposed = false;
            Path = path;
            Filter = filter;
            reinitialize();
        }

        /// <summary>
        /// Backing delegate for Changed, read without locking by the handlers below, which test it
        /// for null before invoking.
        /// </summary>
        private FileSystemEventHandler _changedCore;
        public event FileSystemEventHandler Changed
        {
            add
            {
                // Lock-free subscribe: the combined delegate is published only if the field still
                // holds the value read; if another thread swapped it meanwhile, CompareExchange
                // returns that newer value and the loop retries with it.
                FileSystemEventHandler oldHandler;
                FileSystemEventHandler currentHandler = _changedCore;
                do
                {
                    oldHandler = currentHandler;
                    FileSystemEventHandler newHandler = (FileSystemEventHandler)Delegate.Combine(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange<FileSystemEventHandler>(ref _changedCore, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }
            remove
            {
                // Same retry loop as add, using Delegate.Remove; removing a handler that is not
                // subscribed leaves the list unchanged.
                FileSystemEventHandler oldHandler;
                FileSystemEventHandler currentHandler = _changedCore;
                do
                {
                    oldHandler = currentHandler;
                    FileSystemEventHandler newHandler = (FileSystemEventHandler)Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange<FileSystemEventHandler>(ref _changedCore, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }
        }

        /// <summary>
        /// Backing delegate for NetworkErrorDetected, updated by the same compare-and-swap loops as
        /// Changed.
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
        /// Handlers are detached and raising disabled before disposal so the old watcher can no
        /// longer call into this object, then a 500 ms pause precedes the replacement for the same
        /// path. The new watcher takes its enabled state from the stored EnableRaisingEvents, so a
        /// rebuild keeps whatever Start or Stop last chose.
        /// </summary>
        private void reinitialize()
        {
            if (_fileSystemWatcher != null)
            {
                _fileSystemWatcher.Changed -= FileChangedWatcher_Changed;
                _fileSystemWatcher.Error -= FileChangedWatcher_Error;
                _fileSystemWatcher.EnableRaisingEvents = false;
                _fileSystemWatcher.Dispose();
                _fileSystemWatcher = null;

                Thread.Sleep(500);
            }

            _fileSystemWatcher = new FileSystemWatcher(Path, Filter);
            _fileSystemWatcher.Changed += FileChangedWatcher_Changed;
            _fileSystemWatcher.Error += FileChangedWatcher_Error;
            _fileSystemWatcher.EnableRaisingEvents = EnableRaisingEvents;
        }

        /// <summary>
        /// Without subscribers the change is dropped at once. With EnsureExists false the event is
        /// raised synchronously on the watcher's thread, without the disposed or stopped checks
        /// that raiseChangedEvent makes.
        /// </summary>
        private void FileChangedWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            if (_changedCore == null)
                return;

            if (EnsureExists)
            {
                WaitCallback handlerCallback = null;
                var fileInfo = new FileInfo(e.FullPath);
                // A change for a file that no longer exists is dropped without raising Changed.
                if (fileInfo.Exists)
                {
                    if (handlerCallback == null)
                        handlerCallback = (param) =>
                        {
                            // Up to 600 attempts 100 ms apart, about one minute, waiting until the
                            // file can be opened for reading; the disposed check before each sleep
                            // ends the wait early.
                            int retries = 600;
                            while (retries-- > 0)
                            {
                                if (_isDisposed)
                                    return;
                                Thread.Sleep(TimeSpan.FromMilliseconds(100));
                                try
                                {
                                    // An open failing with IOException, for example while another
                                    // process holds the file, retries. FileNotFoundException is
                                    // caught first because it derives from IOException, and it
                                    // ends the wait as if the open had succeeded.
                                    fileInfo.OpenRead().Close();
                                }
                                catch (FileNotFoundException)
                                { }
                                catch (IOException)
                                {
                                    continue;
                                }

                                break;
                            }

                            // The loop test decrements after comparing, so exhausting all attempts
                            // leaves retries at -1 (the last check sees 0, then decrements), while
                            // a break leaves it at 0 or more; only the exhausted case skips the
                            // event.
                            if (retries < 0)
                                return;

                            raiseChangedEvent(e);
                        };

                    // Running the wait on the thread pool keeps the watcher's callback thread from
                    // blocking for up to a minute.
                    ThreadPool.QueueUserWorkItem(handlerCallback);
                }
            }
            else
                _changedCore(this, e);
        }

        /// <summary>
        /// Exits at once after disposal. Errors recognized as a lost network share or an invalid
        /// directory are only reported; any other error rebuilds the watcher.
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
                // Recognition compares the message text exactly; a differently worded message
                // falls through to a rebuild.
                if (win32Exp.Message == "The specified network name is no longer available" || win32Exp.Message == "Incorrect function")
                {
                    if (_networkErrorDetectedCore != null)
                        _networkErrorDetectedCore(this, e);
                    return;
                }
            }
            else if (ex is ArgumentException && ex.Message.StartsWith("The directory name ") && ex.Message.EndsWith(" is invalid."))
            {
                if (_networkErrorDetectedCore != null)
                    _networkErrorDetectedCore(this, e);
                return;
            }

            // Rebuilding fails when the path is no longer usable. ArgumentNullException is caught
            // before ArgumentException because it derives from it, and both are reported through
            // NetworkErrorDetected; other exceptions propagate out of this handler.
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
        /// The flag is stored even when the watcher is null so that a later rebuild applies it.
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

        /// <summary>
        /// Rechecked here because the polling wait can span a Stop or Dispose call made after the
        /// change was seen.
        /// </summary>
        private void raiseChangedEvent(FileSystemEventArgs e)
        {
            if (_changedCore == null || _isDisposed || !EnableRaisingEvents)
                return;

            _changedCore(this, e);
        }

        #region IDisposable implemenation

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        ~FileChangedWatcher()
        {
            Dispose(false);
        }

        private bool _isDisposed;
        /// <summary>
        /// _isDisposed is set first, on both paths, so pending polls and error handling stop. The
        /// finalizer passes false and leaves the managed watcher untouched.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            _isDisposed = true;

            if (disposing)
            {
                if (_fileSystemWatcher != null)
                {
                    _fileSystemWatcher.Changed -= FileChangedWatcher_Changed;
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
