using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using Serilog;
using ELVIREN.MeldaZa.Core.Constants;

namespace ELVIREN.MeldaZa.Core.Utils
{
    public static class FileUtils
    {
        /// <summary>
        /// Update a file to allow full control for Users.
        /// </summary>
        /// <param name="filename">The file to update.</param>
        public static void SetFileAllowAcl(string filename)
        {
            try
            {
                // A missing file is skipped without any log entry.
                if (!File.Exists(filename)) return;
                FileSecurity fSecurity = File.GetAccessControl(filename);
                // The rule is added only when Users can't write yet, so repeated calls don't stack
                // duplicate rules.
                if (HasWriteAccess(fSecurity)) return; // already has write access
                Log.Debug("Updating file acl :{0}", filename);
                fSecurity.AddAccessRule(new FileSystemAccessRule("Users", FileSystemRights.FullControl, AccessControlType.Allow));
                File.SetAccessControl(filename, fSecurity);
            }
            catch (Exception e)
            {
                // Failures are logged and not rethrown, so the caller continues even if the
                // permissions stay unchanged.
                Log.Error(e, "Failed to update file acl for {0}", filename);
            }
        }

        /// <summary>
        /// Determine whether the access security allows write access to Users.
        /// </summary>
        private static bool HasWriteAccess(CommonObjectSecurity acl)
        {
            // Includes inherited rules. Only the first rule for BUILTIN\Users is checked, so a
            // later Allow rule after a Deny or read-only rule is never seen.
            foreach (AuthorizationRule ar in acl.GetAccessRules(true, true, typeof(NTAccount)))
            {
                if (ar.IdentityReference.Value.Equals(@"BUILTIN\Users", StringComparison.CurrentCultureIgnoreCase))
                {
                    FileSystemAccessRule rule = (FileSystemAccessRule)ar;
                    // Any WriteData bit in a rule that is not Deny counts as write access, even
                    // when FullControl is not granted.
                    if ((rule.FileSystemRights & FileSystemRights.WriteData) > 0 && rule.AccessControlType != AccessControlType.Deny)
                        return true;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Update a directory to allow full control for Users.
        /// </summary>
        /// <param name="dirPath">The directory to update.</param>
        public static void SetDirectoryAllowAcl(string dirPath)
        {
            try
            {
                if (!Directory.Exists(dirPath)) return;
                DirectorySecurity fSecurity = Directory.GetAccessControl(dirPath);
                // A failure here is logged inside the catch and swallowed, just as in
                // SetFileAllowAcl.
                if (HasWriteAccess(fSecurity)) return; // already has write access
                Log.Debug("Updating directory acl :{0}", dirPath);
                fSecurity.AddAccessRule(new FileSystemAccessRule("Users", FileSystemRights.FullControl, AccessControlType.Allow));
                Directory.SetAccessControl(dirPath, fSecurity);
            }
            catch (Exception e)
            {
                Log.Error(e, "Failed to update directory acl for {0}", dirPath);
            }
        }

        /// <summary>
        /// Only these three files under BaseDataDirectory are opened. The directory itself is left
        /// unchanged.
        /// </summary>
        public static void FixFileSecurityIssues()
        {
            var settingsFilePath = new[]
            {
                Path.Combine(Paths.BaseDataDirectory, "settings.json"),
                Path.Combine(Paths.BaseDataDirectory, "status.settings.json"),
                Path.Combine(Paths.BaseDataDirectory, "cache.dat"),
            };

            foreach (var file in settingsFilePath)
            {
                SetFileAllowAcl(file);
            }
        }
    }
}
