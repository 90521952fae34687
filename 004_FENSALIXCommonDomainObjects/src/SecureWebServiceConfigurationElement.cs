using System.Configuration;

namespace FENSALIX.Framework.Configuration
{
    /// <summary>
    /// A configuration element holding the address of a web service in its "url" attribute.
    /// </summary>
    public class SecureWebServiceConfigurationElement : ConfigurationElement
    {
        [ConfigurationProperty("url")]
        public string Url
        {
            get { return (string)this["url"]; }
        }
    }
}
