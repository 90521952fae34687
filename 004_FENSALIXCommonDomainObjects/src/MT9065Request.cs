using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// <p>Represents the MT9065 Request message which is used to update the account coding rules for mapping estimate
    /// lines to specific parts of the repair order.</p>
    /// <p>This request only supports versions 1.0 and above.</p>
    /// </summary>
    public sealed class MT9065Request : XmlVersionConvertableBase
    {
        #region Variables (2)

        private int _repairFacilityID;
        private List<AccountMappingRule> _accountMappingRules;
        
        #endregion

        #region Constructors (2)

        /// <summary>
        /// Initializes a new instance of the <see cref="MT9065Request"/> class.
        /// </summary>
        public MT9065Request()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MT9065Request"/> class.
        /// </summary>
        /// <param name="repairFacilityID">
        /// Represents the repair facility ID that the repair order is stored at.
        /// </param>
        /// <param name="accountMappingRules">
        /// Represents the list of account mapping rules to save.
        /// </param>
        public MT9065Request(int repairFacilityID, List<AccountMappingRule> accountMappingRules)
        {
            RepairFacilityID = repairFacilityID;
            AccountMappingRules = accountMappingRules;
        }

        #endregion

        #region Properties (3)

        /// <summary>
        /// Gets the repair facility ID that the repair order is stored at.
        /// </summary>
        public int RepairFacilityID
        {
            get { return _repairFacilityID; }

            // The facility ID is not validated.
            private set { _repairFacilityID = value; }
        }

        /// <summary>
        /// Gets the list of account mapping rules.
        /// </summary>
        public List<AccountMappingRule> AccountMappingRules
        {
            get { return _accountMappingRules; }

            // Constructor callers must pass a list, which may be empty, because null is rejected
            // here.
            private set
            {
                Asserter.AssertIsNotNull("AccountMappingRules", value);
                _accountMappingRules = value;
            }
        }

        /// <summary>
        /// Gets the String that defines the XML Tag that should be placed around the object represented by this class.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

                #endregion

        #region Methods (2)

        /// <summary>
        /// Converts from <see cref="XmlReader" />  to object represented by this class.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The facility ID is read first, then the rule collection, matching WriteXml.
            _repairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);

            // A new list is created before reading, so an empty rules element gives an empty list
            // rather than null.
            _accountMappingRules = new List<AccountMappingRule>();

            // The rules are read with the protocol version, so each rule's layout can vary with
            // the client version.
            CollectionXmlConverter.ReadFullVersionXml(
                xmlReader, versionNumber, _accountMappingRules, XmlTag.AccountMappingRules);
        }

        /// <summary>
        /// Converts from the current state of the object represented by this class to <see cref="XmlWriter" />.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);

            // ReadXml sets the field directly and bypasses the setter check, so the list is
            // checked again before writing.
            Asserter.AssertIsNotNull("AccountMappingRules", _accountMappingRules);
            CollectionXmlConverter.WriteFullVersionXml(
                xmlWriter, versionNumber, _accountMappingRules, XmlTag.AccountMappingRules);
        }

        #endregion

        #region Nested Types (1)

        /// <summary>
        /// Represents the schema for the MT9065Request XML.
        /// </summary>
        private sealed class XmlTag
        {
            #region Constants (3)

            /// <summary>
            /// These tag names are the wire contract for this request.
            /// </summary>
            public const string Root = "mt9065Request";
            public const string RepairFacilityID = "repairFacilityID";
            public const string AccountMappingRules = "accountMappingRules";

            #endregion
        }

        #endregion
    }
}
