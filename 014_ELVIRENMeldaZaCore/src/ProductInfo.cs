using System.Reflection;

namespace ELVIREN.MeldaZa.Core
{
    /// <summary>
    /// Product information used by the footer on admin pages and the update routine
    /// </summary>
    public static class ProductInfo
    {
        /// <summary>
        /// Version of ETS, taken from the entry assembly. Used in update logic.
        /// </summary>
        public static string Version { get; } = Assembly.GetEntryAssembly().GetName().Version.ToString();
    }
}
