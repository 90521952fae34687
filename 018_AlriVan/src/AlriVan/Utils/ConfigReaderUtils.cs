/*
 * Exposes the MembershipApi2:BaseURL app setting, which is null when the key is absent from the
 * configuration.
 */
using System.Configuration;

namespace AlriVan.Utils
{
    static class ConfigReaderUtils
    {
        public static string MembershipApi2BaseURL
        {
            get{
                return ConfigurationManager.AppSettings["MembershipApi2:BaseURL"];
            }
        }
    }
}
