/*
 * Entry assembly version string, read once on first use of the class.
 */
using System.Reflection;

namespace ELVIREN.MeldaZa.Domain.Constants
{
    public static class ProductInfo
    {
        public static string Version { get; } =
            Assembly.GetEntryAssembly().GetName().Version.ToString();
    }
}
