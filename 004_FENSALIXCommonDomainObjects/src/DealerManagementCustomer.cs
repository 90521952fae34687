/*
 * Records a contact's customer ID within one dealer management system for a facility and
 * serializes it to XML. DealerManagementUtility scans a contact's list of these by type to find
 * that ID.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class DealerManagementCustomer : XmlVersionConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "dealerManagementCustomer";
            public const string ID = "id";
            public const string DealerManagementType = "dealerManagementType";
            public const string ContactID = "contactID";
            public const string RepairFacilityID = "repairFacilityID";
            public const string DmsCustomerID = "dmsCustomerID";
            public const string DealerManagementSource = "dealerManagementSource";
        }

        #region Properties

        /// <summary>
        /// ID and DealerManagementSource are optional; the other four elements are required.
        /// </summary>
        public int? ID { get; set; }

        public DealerManagementType DealerManagementType { get; set; }

        public int ContactID { get; set; }

        public int RepairFacilityID { get; set; }

        public string DmsCustomerID { get; set; }

        public DealerManagementSource? DealerManagementSource { get; set; }

        #endregion

        #region XmlConvertableBase implementation

        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads in write order without consulting versionNumber. DealerManagementSource comes
        /// through the optional name-based enum reader, so the read has no version branch even
        /// though the write gates that element.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ID = xmlReader.ReadOptionalElementAsInt32(XmlTag.ID);
            // Parsed from the enum member name. DealerManagementROLink stores the same enum type
            // as a byte number instead.
            DealerManagementType = xmlReader.ReadRequiredElementAsEnumName<DealerManagementType>(XmlTag.DealerManagementType);
            ContactID = xmlReader.ReadRequiredElementAsInt32(XmlTag.ContactID);
            RepairFacilityID = xmlReader.ReadRequiredElementAsInt32(XmlTag.RepairFacilityID);
            DmsCustomerID = xmlReader.ReadRequiredElement(XmlTag.DmsCustomerID);
            DealerManagementSource = xmlReader.ReadOptionalElementAsEnumName<DealerManagementSource>(XmlTag.DealerManagementSource);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DealerManagementType, DealerManagementType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ContactID, ContactID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DmsCustomerID, DmsCustomerID);
            // Only this element is version-gated, using the literal 47 as its version argument.
            // The same literal gates PageNumber in DashboardMsoSearchCriteria.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.DealerManagementSource, versionNumber, 47, DealerManagementSource);
        }

        #endregion
    }
}
