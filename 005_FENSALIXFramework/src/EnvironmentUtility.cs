/*
 * Builds a short "machine(user)" label for this host once, on the first read of MachineName, and
 * returns the cached text afterward.
 */
using System;

namespace FENSALIX.Framework
{
    public static class EnvironmentUtility
    {
        #region Fields
        private static string _machineName;
        #endregion

        #region Properties
        public static string MachineName
        {
            get
            {
                // Null means the label is not yet computed. The failure path stores an empty
                // string, so a failed attempt is not repeated.
                if (_machineName == null)
                {
                    cacheMachineName();
                }
                return _machineName;
            }
        }
        #endregion

        #region Methods
        private static void cacheMachineName()
        {
            try
            {
                // For example, "BUILDHOST42" and "svc_reports" give "BUILDHOST42(svc_reports)",
                // which is 24 characters and is cut below to "BUILDHOST42(svc_repo".
                _machineName = string.Format("{0}({1})",
                                             Environment.MachineName,
                                             Environment.UserName);

                //this check is due to a legacy problem with that rpt_host 
                //column being limited in lenght
                if (_machineName.Length > 20)
                {
                    _machineName = _machineName.Substring(0, 20);
                }

                _machineName = _machineName.Trim();
            }
            catch (Exception)
            {
                _machineName = string.Empty;
            }
        }
        #endregion
    }
}
