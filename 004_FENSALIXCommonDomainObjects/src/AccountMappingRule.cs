/*
 * AccountMappingRule ties an item description at one repair facility to an optional part account
 * and an optional labor account, and converts itself to and from XML. ReadXml and WriteXml handle
 * the four scalar fields in a fixed order and then any nested accounts, part before labor. Each
 * nested account is written only when its property is non-null, and it is read only when its root
 * element comes next.
 */
using FENSALIX.Framework;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Used for matching an item description to a valid part or labor account
    /// </summary>
    public sealed class AccountMappingRule : XmlVersionConvertableBase
    {
        public AccountMappingRule()
        { }

        #region properties

        /// <summary>
        /// This object's primary key identifier (may be null if not set)
        /// </summary>
        public int? ID
        {
            get { return _accountMappingRuleID; }
            set { _accountMappingRuleID = value; }
        }

        /// <summary>
        /// This object's Foreign key identifier
        /// </summary>
        public int RepairFacilityID
        {
            get { return _repairFacilityID; }
            set { _repairFacilityID = value; }
        }

        public string ItemDescription
        {
            get { return _itemDescription; }
            set { _itemDescription = value; }
        }

        public PartAccount PartAccount
        {
            get { return _partAccount; }
            set { _partAccount = value; }
        }

        public LaborAccount LaborAccount
        {
            get { return _laborAccount; }
            set { _laborAccount = value; }
        }

        /// <summary>
        /// Not used for matching.  Used to prevent reordering while editing the rule
        /// </summary>
        public bool AllowLineOrdering
        {
            get { return _allowLineOrdering; }
            set { _allowLineOrdering = value; }
        }

        #endregion

        #region XML Tags

        /// <summary>
        /// XML tags
        /// </summary>
        private class XmlTag
        {
            public const string Root = "accountMappingRule";

            public const string AccountMappingRuleID = "accountMappingRuleID";

            public const string RepairFacilityID = "repairFacilityID";

            public const string ItemDescription = "itemDescription";

            public const string AllowLineOrdering = "allowLineOrdering";
        }

        public static string XmlRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Same as XmlRoot.  Establishes common API for all XML objects.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlRoot; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Fields are assigned directly, bypassing the property setters. The ID element is
            // optional, so a missing element leaves the ID null.
            _accountMappingRuleID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.AccountMappingRuleID);
            _repairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            _itemDescription = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ItemDescription);
            _allowLineOrdering = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.AllowLineOrdering);

            // After the four scalar elements, the name of the reader's current element decides
            // whether a nested part account follows. If it does, that element is handed to the
            // account's ReadFullXml.
            if (xmlReader.Name == PartAccount.XmlRootTag)
            {
                this.PartAccount = new PartAccount();
                this.PartAccount.ReadFullXml(xmlReader, versionNumber);
            }
            // This check comes after the part account so the order matches WriteXml. If neither
            // tag is current, neither account property is assigned.
            if (xmlReader.Name == LaborAccount.XmlRootTag)
            {
                this.LaborAccount = new LaborAccount();
                this.LaborAccount.ReadFullXml(xmlReader, versionNumber);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Write order mirrors ReadXml. The nullable ID goes through the optional-element
            // helper, so a null ID is not forced into a required element.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AccountMappingRuleID, ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ItemDescription, ItemDescription);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AllowLineOrdering, AllowLineOrdering);

            // Nested accounts are written under their own root elements, and those element names
            // are what ReadXml tests to recognise them.
            if (this.PartAccount != null)
            {
                this.PartAccount.WriteFullXml(xmlWriter, versionNumber);
            }
            if (this.LaborAccount != null)
            {
                this.LaborAccount.WriteFullXml(xmlWriter, versionNumber);
            }
        }

        private int? _accountMappingRuleID;
        private int _repairFacilityID;
        private string _itemDescription;
        private PartAccount _partAccount;
        private LaborAccount _laborAccount;
        /// <summary>
        /// Starts false, but every ReadXml assigns it from a required element.
        /// </summary>
        private bool _allowLineOrdering = false;

        #endregion        
    }
}
