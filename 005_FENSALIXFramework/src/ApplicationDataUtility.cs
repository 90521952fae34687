using System;
using System.IO;

namespace FENSALIX.Framework
{
    /// <summary>
    /// Manipulate files and folders in FENSALIX's application data.
    /// </summary>
    public static class ApplicationDataUtility
    {
        /// <summary>
        /// Contains constants used in creating unique directories on the file system.
        /// </summary>
        public static class Constants
        {
            /// <summary>
            /// Name of subdirectory that contains all of CCCs sub folders in the environments temp folder.
            /// </summary>
            internal const string FensalixTempSubFolderName = "FENSALIX";
        }

        /// <summary>
        /// Full path to subfolder in the user's TEMP directory on the file system for storing file system resources.
        /// </summary>
        private static readonly string _fensalixTempFolderPath = Path.Combine(Path.GetTempPath(), Constants.FensalixTempSubFolderName);

        /// <summary>
        /// Single instance lock for static properties.
        /// </summary>
        private static readonly object _syncLock = new object();

        /// <summary>
        /// Provides the directory name of the temporary folder where FENSALIX stores data.  The directory is created if it does
        /// not exist.  Typical value is "C:\Users\[UserName]\AppData\Local\Temp\FENSALIX\"
        /// </summary>
        public static string FENSALIXTempFolderPath
        {
            get
            {
                lock (_syncLock)
                {
                    // The lock keeps two threads from racing on the existence check. If the folder
                    // is deleted later, the next read creates it again.
                    if (!Directory.Exists(_fensalixTempFolderPath))
                    {
                        Directory.CreateDirectory(_fensalixTempFolderPath);
                    }
                }
                return _fensalixTempFolderPath;
            }
        }

        /// <summary>
        /// Provides the application name, for now this is either FENSALIX or CCCONE.
        /// </summary>
        public static string ApplicationName
        {
            get
            {
                var application = AppDomain.CurrentDomain.FriendlyName;
                if (application != null)
                {
                    // Keeps only the text before the first dot. For example, "App.exe" becomes
                    // "App". A name that starts with a dot is kept whole.
                    var indexOfDot = application.IndexOf('.');
                    if (indexOfDot > 0)
                    {
                        application = application.Substring(0, indexOfDot);
                    }
                }

                if (application == "COIAHost")
                {
                    application = "CCCONE";
                }

                return application;
            }
        }
    }
}
