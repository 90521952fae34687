/*
 * Reads an application's values from its key under HKEY_LOCAL_MACHINE\SOFTWARE.
 */
using Microsoft.Win32;

namespace AlriVan.Utils
{
    public static class RegistryUtils
    {
        public static string GetAppMode(string publisher, string appName)
        {
            return GetValue(publisher, appName, "Mode");
        }

        public static string GetValue(string publisher, string appName, string keyName)
        {
            // The Wow6432Node path is tried first, and the first key that opens is used. The
            // method returns null if neither key exists.
            foreach (var path in new[] {
                @"SOFTWARE\Wow6432Node\" + publisher + @"\" + appName,
                @"SOFTWARE\" + publisher + @"\" + appName
            })
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(path);

                // If the key exists but lacks the value, GetValue returns null and ToString
                // throws.
                if (key != null)
                    return key.GetValue(keyName).ToString();
            }
            return null;
        }
    }
}
