using System;
using Microsoft.Win32;

namespace FENSALIX.Framework
{
    /// <summary>
    /// Provides information about the installed .net framework.  Note that these methods are written for performance
    /// rather than optimization.  They should only be called during initial startup.
    /// </summary>
    public class DotNetInfo
    {
        #region Sub Classes

        private sealed class VersionSpecification
        {
            internal string Description { get; private set; }
            internal string Path { get; private set; }
            internal string SubDirectories { get; private set; }

            internal VersionSpecification(string description, string path) : this(description, path, null)
            {                
            }

            internal VersionSpecification(string description, string path, string subDirectories)
            {
                Description = description;
                Path = path;
                SubDirectories = subDirectories;
            }
        }

        #endregion Sub Classes

        #region Constants

        /// <summary>
        /// Registry path, as a subpath off of "HKEY_LOCAL_MACHINE", to the .netFramework.
        /// </summary>
        private const string RegistryPath = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\";
        /// <summary>
        /// The key that holds the Release DWORD, which 4.5 and later write.
        /// </summary>
        private const string RegistryPath45 = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\";
        /// <summary>
        /// Versions of the .netFramework to check on.  Note that each version should have a description and a path.
        /// The description is what is returned by the GetLatestVersionDescription() method, and the path is the subdirectory against
        /// the RegistryPath property that is checked to see if the key has a value.
        /// </summary>
        private static readonly VersionSpecification[] Versions = new[]
        {
            new VersionSpecification("4.0", "v4", "Client,Full"),
            new VersionSpecification("3.5", "v3.5"),
            new VersionSpecification("3.0", "v3.0"),
            new VersionSpecification("2.0", "v2.0.50727")
        };

        #endregion Constants

        #region Public Methods

        /// <summary>
        /// Returns the version description of the latest .net framework version on the system.  If .net exists, it is a version 2 or greater,
        /// if an exception is thrown trying to read the registry, "###" is returned, and if .net is not installed, "???" is returned.
        /// </summary>
        /// <returns>
        /// A version description string.
        /// </returns>
        public static string GetLatestVersion()
        {
            try
            {
                // The Release value is checked first because 4.5 and later no longer report 4.0 in
                // the older keys.
                string result = Get45orLaterFromRegistry();
                if (!String.IsNullOrEmpty(result))
                {
                    return result;
                }

                // The entries are listed newest first, so the first key found gives the latest
                // version.
                foreach (var version in Versions)
                {
                    // A missing key yields null, not an exception.
                    RegistryKey subkey = Registry.LocalMachine.OpenSubKey(RegistryPath + version.Path);
                    if (subkey != null)
                    {
                        int? sp = getServicePackLevel(subkey, version);
                        // For example, the v3.5 key with SP=1 gives "3.5 SP1".
                        return (sp.HasValue ? version.Description + " SP" + sp.Value : version.Description);
                    }
                }
            }
            catch (Exception)
            {
                return "###";
            }

            return "???";
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Retrieves the latest known service pack level from the specified root subkey specified, and optionally
        /// its child subkeys, if specified.
        /// </summary>
        /// <param name="key">Key to read from.</param>
        /// <returns>The nullable service pack level.  Null is returned the service pack level can not be found.</returns>
        private static int? getServicePackLevel(RegistryKey key, VersionSpecification version)
        {
            if (version.SubDirectories == null)
            {
                return getServicePackLevel(key);
            }

            string[] subDirectories = version.SubDirectories.Split(',');
            int? result = null;
            foreach (string subDirectory in subDirectories)
            {
                var subkey = key.OpenSubKey(subDirectory);
                if (subkey != null)
                {
                    var temp = getServicePackLevel(subkey);
                    // Keeps the highest SP across the listed subkeys, for example the Client and
                    // Full subkeys of v4.
                    if (temp.HasValue && (!result.HasValue || temp > result))
                    {
                        result = temp;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Method checks to see if the SP value within the subkey exists.
        /// </summary>
        /// <param name="key">The root key.</param>
        /// <returns>
        /// Null if the key could not be found or empty, otherwise the SP value.
        /// </returns>
        private static int? getServicePackLevel(RegistryKey key)
        {
            object o = key.GetValue("SP");
            int result;
            // SP values that are missing or not numeric are treated as no service pack.
            if (o != null && int.TryParse(o.ToString(), out result))
            {
                return result;
            }

            return null;
        }

        /// <summary>
        /// Test if a particular release version can be tested.
        /// </summary>
        /// <returns>
        /// This code shows one way to find version 
        /// numbers of these new versions. However, 
        /// after the installation of the .NET Framework 4.5, 
        /// it is no longer possible to detect whether or not the .NET Framework 4 is installed 
        /// by searching for v4\Full or Client or v4\Client Profile or subkeys under Setup.
        /// </returns>
        private static string Get45orLaterFromRegistry()
        {
            using (RegistryKey releaseKey = Registry.LocalMachine.OpenSubKey(RegistryPath45))
            {
                if (releaseKey == null) return string.Empty;

                // A missing Release value converts to 0, which falls below every threshold and
                // yields an empty string.
                int release = Convert.ToInt32(releaseKey.GetValue("Release"));
                return CheckFor45DotVersion(release);
            }
        }

        /// <summary>
        /// Decode release numbers to version number.
        /// </summary>
        private static string CheckFor45DotVersion(int releaseKey)
        {
            // The thresholds are checked from the highest down, so the first match gives the
            // newest version.
            if (releaseKey >= 381029)
            {
                return "4.6";
            }
            if (releaseKey >= 379893)
            {
                return "4.5.2";
            }
            if (releaseKey >= 378675)
            {
                return "4.5.1";
            }
            if (releaseKey >= 378389)
            {
                return "4.5";
            }
            // This code should never execute. A non-null release key 
            // should mean that 4.5 or later is installed.
            return "";            
        }
        #endregion Private Methods
    }
}
