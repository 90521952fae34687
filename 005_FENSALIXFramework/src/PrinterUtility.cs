using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;

namespace FENSALIX.Framework
{
    /// <summary>
    /// Static class for printer utility.
    /// </summary>
    public static class PrinterUtility
    {
        /// <summary>
        /// Gets the installed printers.
        /// </summary>
        /// <returns>Returns a string[] of installed printer names</returns>
        public static string[] GetInstalledPrinters()
        {
            // InstalledPrinters is a non-generic collection of names, hence Cast<string>. On
            // Win32Exception the caller gets an empty array, never null.
            try
            {
                // Attempt to get a printer list.
                return PrinterSettings.InstalledPrinters.Cast<string>().ToArray();
            }
            catch (Win32Exception)
            {
                //
                // This exception is thrown when no printer drivers are installed. 
                //
            }

            // Return empty list.
            return new List<string>().ToArray();
        }
    }
}
