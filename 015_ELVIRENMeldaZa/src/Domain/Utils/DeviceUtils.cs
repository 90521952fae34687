/*
 * Returns the first non-empty physical address, in the order the interfaces are enumerated, as
 * uppercase hex digits without separators.
 */
using System.Net.NetworkInformation;

namespace ELVIREN.MeldaZa.Domain.Utils
{
    public static class DeviceUtils
    {
        public static string GetMACAddress()
        {
            var networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            string macAddresses = string.Empty;

            foreach (var networkInterface in networkInterfaces)
            {
                // Assignment happens only while nothing has been found, so an interface with an
                // empty address lets the next one be tried. The result is an empty string if none
                // has an address.
                if (macAddresses == string.Empty)
                {
                    IPInterfaceProperties properties = networkInterface.GetIPProperties();
                    macAddresses = networkInterface.GetPhysicalAddress().ToString();
                }
            }
            return macAddresses;
        }
    }
}
