using System.Configuration;

namespace FENSALIX.Framework.Configuration
{
    /// <summary>
    /// Base of the process-wide accessors of one configuration section of the application's
    /// configuration file. The section is read on first use and kept.
    /// </summary>
    public abstract class ConfigurationManagerBase<TSection>
        where TSection : ConfigurationSection
    {
        private TSection _section;
        private bool _loaded;

        /// <summary>Name of the section in the configuration file.</summary>
        protected abstract string configSectionName { get; }

        /// <summary>The section, or null when the configuration file has none.</summary>
        protected TSection concreteConfiguration
        {
            get
            {
                if (!_loaded)
                {
                    _section = ConfigurationManager.GetSection(configSectionName) as TSection;
                    _loaded = true;
                }
                return _section;
            }
        }

        protected bool configurationSectionExists
        {
            get { return concreteConfiguration != null; }
        }
    }
}
