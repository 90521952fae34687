/*
 * Reads a configuration element with two required string attributes, userId and password, and
 * returns their decrypted values. The static constructor builds one shared property collection,
 * and the Properties override hands it to the configuration system. Each getter reads the raw
 * attribute through the base indexer. It then decrypts that value with
 * CryptoAlgorithmManager.Instance's symmetric algorithm and ASCII encoding.
 */
using System;
using System.Configuration;
using System.Text;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public class AdpDmsCredentialConfigurationElement : ConfigurationElement
    {
        #region Static Properties

        private static readonly ConfigurationPropertyCollection _properties;
        private static readonly ConfigurationProperty _userId;
        private static readonly ConfigurationProperty _password;

        #endregion

        #region Class Constructor

        /// <summary>
        /// Static initializer for this Configuration Element
        /// </summary>
        static AdpDmsCredentialConfigurationElement()
        {
            _properties = new ConfigurationPropertyCollection();
            // IsRequired makes loading this element fail when the attribute is absent, so the
            // getters never see a missing value.
            _userId = new ConfigurationProperty("userId", typeof(String), null, null, null, ConfigurationPropertyOptions.IsRequired);
            _password = new ConfigurationProperty("password", typeof(String), null, null, null, ConfigurationPropertyOptions.IsRequired);

            _properties.Add(_userId);
            _properties.Add(_password);
        }

        #endregion

        #region Access Methods

        protected override ConfigurationPropertyCollection Properties
        {
            get { return _properties; }
        }

        public String UserId
        {
            // Decryption runs on every read; nothing is cached.
            get { return CryptoUtility.Decrypt((String)base[_userId], CryptoAlgorithmManager.Instance.SymmetricAlgorithm, Encoding.ASCII); }
        }

        public String Password
        {
            get { return CryptoUtility.Decrypt((String) base[_password], CryptoAlgorithmManager.Instance.SymmetricAlgorithm, Encoding.ASCII); }
        }

        #endregion
    }
}
