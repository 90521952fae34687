/*
 * Gives process-wide access, through the single Instance, to the section named commonSettings. The
 * section name reaches the base class through the configSectionName override, and the base
 * supplies the loaded concreteConfiguration and the configurationSectionExists flag that the
 * properties read.
 */
using FENSALIX.Framework.Configuration;

namespace FENSALIX.Common.DomainObjects
{
    public class CommonConfigurationSectionManager : ConfigurationManagerBase<CommonConfigurationSection>
    {
        private const string ConfigSectionName = "commonSettings";
        public static readonly CommonConfigurationSectionManager Instance = new CommonConfigurationSectionManager();

        /// <summary>
        /// String constants naming four non-production environments.
        /// </summary>
        public static class NonProdEnvironments
        {
            public const string QA = "QA";
            public const string INT = "INT";
            public const string CT = "CT";
            public const string PX = "PX";
        }
        
        public ProcurementRFIDConfigurationElement ProcurementRepairFacilityID
        {
            get
            {
                return this.concreteConfiguration.ProcurementRepairFacilityID;
            }
        }

        public AdpDmsCredentialConfigurationElement AdpDmsCredential
        {
            get
            {
                return this.concreteConfiguration.AdpDmsCredential;
            }
        }

        public bool PerformXsdValidation
        {
            get
            {
                // The && short-circuits, so when the section is missing the result is false and
                // concreteConfiguration is not touched.
                return this.configurationSectionExists && this.concreteConfiguration.PerformXsdValidation;
            }
        }

        public string NonProdEnvironment
        {
            get
            {
                // A missing section yields null, so callers must allow for no environment being
                // set.
                if (!this.configurationSectionExists) return null;
                else return this.concreteConfiguration.NonProdEnvironment;
            }
        }

        protected override string configSectionName
        {
            get
            {
                return CommonConfigurationSectionManager.ConfigSectionName;
            }
        }
    }
}
