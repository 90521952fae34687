/*
 * Configuration element that exposes a single optional integer attribute named "value" through a
 * nullable Value property.
 */
using System.Configuration;

namespace FENSALIX.Common.DomainObjects
{
    public class ProcurementRFIDConfigurationElement : ConfigurationElement
    {
        private static readonly ConfigurationPropertyCollection _properties;

        private static readonly ConfigurationProperty _value;

        static ProcurementRFIDConfigurationElement()
        {
            _properties = new ConfigurationPropertyCollection();

            _value = new ConfigurationProperty("value", typeof(int), null);

            _properties.Add(_value);
        }

        protected override ConfigurationPropertyCollection Properties
        {
            get { return _properties; }
        }

        public int? Value
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                int? returnValue = null;
                // The cast to int runs only when the stored value is non-null; otherwise Value
                // returns null.
                if (this[_value] != null)
                {
                    returnValue = (int)this[_value];
                }
                return returnValue;
            }
        }
    }
}
