/*
 * Holds one dealer management record and converts it to and from XML in a fixed element order. The
 * record has an optional ID plus a system type, an external account ID, a facility, an account ID,
 * an account type and a name.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class DealerManagement : XmlVersionConvertableBase
    {
        /// <summary>
        /// The root constant is named XmlRoot here, and there is no static XmlRootTag accessor, so
        /// the root name is reachable only through an instance's XmlTagRoot.
        /// </summary>
        private static class XmlTag
        {
            public const string XmlRoot = "dealerManagement";

            public const string ID = "id";
            public const string DealerManagementType = "dealerManagementType";
            public const string DealerManagementAccountID = "dealerManagementAccountID";
            public const string RepairFacilityID = "repairFacilityID";
            public const string AccountID = "accountID";
            public const string AccountType = "accountType";
            public const string AccountName = "accountName";
        }

        #region Properties

        /// <summary>
        /// ID is the only optional field; every other element is required on both read and write.
        /// </summary>
        public int? ID { get; set; }

        public DealerManagementType DealerManagementType { get; set; }

        public string DealerManagementAccountID { get; set; }

        public int RepairFacilityID { get; set; }

        public int AccountID { get; set; }

        public AccountType AccountType { get; set; }

        public string AccountName { get; set; }

        #endregion

        #region XmlConvertableBase implementation

        public override string XmlTagRoot
        {
            get { return XmlTag.XmlRoot; }
        }

        /// <summary>
        /// Both enum fields are parsed by member name, not number, so renaming a member of
        /// DealerManagementType or AccountType changes which XML this class accepts. versionNumber
        /// is not used.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ID = xmlReader.ReadOptionalElementAsInt32(XmlTag.ID);
            DealerManagementType = xmlReader.ReadRequiredElementAsEnumName<DealerManagementType>(XmlTag.DealerManagementType);
            DealerManagementAccountID = xmlReader.ReadRequiredElement(XmlTag.DealerManagementAccountID);
            RepairFacilityID = xmlReader.ReadRequiredElementAsInt32(XmlTag.RepairFacilityID);
            AccountID = xmlReader.ReadRequiredElementAsInt32(XmlTag.AccountID);
            AccountType = xmlReader.ReadRequiredElementAsEnumName<AccountType>(XmlTag.AccountType);
            AccountName = xmlReader.ReadRequiredElement(XmlTag.AccountName);
        }

        /// <summary>
        /// Writes in the same order ReadXml reads. The enum values must come out as member names
        /// for the name-based reader above to accept them.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DealerManagementType, DealerManagementType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DealerManagementAccountID, DealerManagementAccountID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountID, AccountID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountType, AccountType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountName, AccountName);
        }

        #endregion
    }
}
