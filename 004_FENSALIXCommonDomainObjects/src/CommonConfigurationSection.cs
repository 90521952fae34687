/*
 * Defines the configuration section that maps five named child elements of the section's XML to
 * typed element classes and exposes them through read-only properties. The property descriptors
 * are built once in a static constructor and returned from the Properties override, so the runtime
 * reads values through this collection. Each accessor fetches its element with the base indexer
 * and casts it to the type it was registered with. Two of the accessors go further and unwrap the
 * element's Value.
 */
using System.Configuration;
using System.Diagnostics;

using FENSALIX.Framework.Configuration;

namespace FENSALIX.Common.DomainObjects
{

    public class CommonConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Static descriptors shared by every instance; each one also serves as the key for the
        /// base indexer in the matching accessor.
        /// </summary>
        private static readonly ConfigurationProperty _procurementRepairFacilityID;
        private static readonly ConfigurationProperty _adpDmsCustomerSaveServiceUrl;
        private static readonly ConfigurationProperty _adpDmsCredential;
        private static readonly ConfigurationProperty _performXsdValidation;
        private static readonly ConfigurationProperty _nonProdEnvironment;
        private static readonly ConfigurationPropertyCollection _properties;


        /// <summary>
        /// Each string passed here is the element name expected in the configuration XML, and each
        /// type must match the cast in its accessor, or that accessor throws InvalidCastException.
        /// </summary>
        static CommonConfigurationSection()
        {
            _properties = new ConfigurationPropertyCollection();
            _procurementRepairFacilityID = new ConfigurationProperty("procurementRepairFacilityID", typeof(ProcurementRFIDConfigurationElement));
            _adpDmsCustomerSaveServiceUrl = new ConfigurationProperty("adpDmsCustomerSaveServiceUrl", typeof(SecureWebServiceConfigurationElement));
            _adpDmsCredential = new ConfigurationProperty("adpDmsCredential", typeof(AdpDmsCredentialConfigurationElement));
            _performXsdValidation = new ConfigurationProperty("performXsdValidation", typeof(PerformXsdValidationConfigurationElement));
            _nonProdEnvironment = new ConfigurationProperty("nonProdEnvironment", typeof(StringConfigurationElement));

            _properties.Add(_procurementRepairFacilityID);
            _properties.Add(_adpDmsCustomerSaveServiceUrl);
            _properties.Add(_adpDmsCredential);
            _properties.Add(_performXsdValidation);
            _properties.Add(_nonProdEnvironment);
        }

        /// <summary>
        /// Returning this fixed collection means the section has only the five properties
        /// registered in the static constructor.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        {
            get
            {
                return _properties;
            }
        }

        public ProcurementRFIDConfigurationElement ProcurementRepairFacilityID
        {
            [DebuggerStepThrough]
            get { return (ProcurementRFIDConfigurationElement)base[_procurementRepairFacilityID]; }
        }

        public SecureWebServiceConfigurationElement AdpDmsCustomerSaveServiceUrl
        {
            get
            {
                return (SecureWebServiceConfigurationElement)base[_adpDmsCustomerSaveServiceUrl];
            }
        }

        public AdpDmsCredentialConfigurationElement AdpDmsCredential
        {
            get
            {
                return (AdpDmsCredentialConfigurationElement)base[_adpDmsCredential];
            }
        }

        public bool PerformXsdValidation
        {
            get
            {
                return ((PerformXsdValidationConfigurationElement)base[_performXsdValidation]).Value;
            }
        }

        public string NonProdEnvironment
        {
            get
            {
                return ((StringConfigurationElement)base[_nonProdEnvironment]).Value;
            }
        }
    }
}
