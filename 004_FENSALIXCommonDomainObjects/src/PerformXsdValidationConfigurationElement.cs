using System.Configuration;

namespace FENSALIX.Common.DomainObjects
{
    #region | Class | PerformXsdValidationConfigurationElement |

    /// <summary>
    /// Custom configuration element for the whether or not to perform XSD validation.
    /// </summary>
    public class PerformXsdValidationConfigurationElement : ConfigurationElement
    {
        #region | Private Statics | _properties | _value |

        /// <summary>
        /// The base collection of properties.
        /// </summary>
        private static readonly ConfigurationPropertyCollection _properties;


        /// <summary>
        /// The Value property.
        /// </summary>
        private static readonly ConfigurationProperty _value;


        #endregion
        #region Construction

        /// <summary>
        /// Static constructor.
        /// </summary>
        static PerformXsdValidationConfigurationElement()
        {
            _properties = new ConfigurationPropertyCollection();
            // Declares an optional boolean attribute named "value" with no default. A missing
            // element or attribute therefore means validation is off.
            _value = new ConfigurationProperty("value", typeof(bool), false, null, null, ConfigurationPropertyOptions.None);

            _properties.Add(_value);
        }

        #endregion
        #region Overrides

        /// <summary>
        /// Gets the collection of the properties.</summary>
        /// <returns>The <see cref="T:System.Configuration.ConfigurationPropertyCollection"></see> collection of the properties. </returns>
        protected override ConfigurationPropertyCollection Properties
        {
            get { return _properties; }
        }

        #endregion
        #region | Public Properties | Value |

        /// <summary>
        /// Returns false when the element is absent from the configuration file. The stored flag is
        /// read only when the element is present, so schema validation stays off by default.
        /// </summary>
        public bool Value
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return this.ElementInformation.IsPresent && (bool)this[_value]; }
        }

        #endregion
    }

    #endregion

}
