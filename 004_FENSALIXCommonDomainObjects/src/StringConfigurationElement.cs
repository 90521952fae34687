using System.Configuration;

namespace FENSALIX.Framework.Configuration
{
    /// <summary>
    /// A configuration element holding one string in its "value" attribute.
    /// </summary>
    public class StringConfigurationElement : ConfigurationElement
    {
        [ConfigurationProperty("value")]
        public string Value
        {
            get { return (string)this["value"]; }
        }
    }
}
