using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;


namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// deposit search result
    /// </summary>
    public class DepositSearchResult : XmlConvertableBase
    {
        /// <summary>
        /// Tag names for the XML form of a search result. Several match the names in
        /// DepositSearchCriteria, but this root and the ID tag are distinct.
        /// </summary>
        private static class XmlTag
        {

            public const string XmlRoot = "depositSearchResult";
            public const string ID = "depositID";
            public const string DepositName = "deposit_name";
            public const string RepairFacilityID = "repair_facility_id";
            public const string CreatedDateTime = "created_datetime";
            public const string VoidedDateTime = "voided_datetime";
            public const string DepositDate = "deposit_date";
            public const string DepositNumber = "deposit_number";
            public const string DepositStatusTypeID = "deposit_status_type_id";
            public const string Location = "location";
            public const string ReceiptCount = "receipt_count";
            public const string DepositTotalAmount = "deposit_total_amount";
        }

        /// <summary>
        /// deposit ID
        /// </summary>
        public long ID { get; set; }
        /// <summary>
        /// deposit name          
        /// </summary>
        public string DepositName { get; set; }
        /// <summary>
        /// deposit number         
        /// </summary>
        public string DepositNumber { get; set; }
        /// <summary>
        /// deposit date
        /// </summary>
        public DateTime DepositDate { get; set; }
        /// <summary>
        /// repair facility id
        /// </summary>
        public int RepairFacilityID { get; set; }
        /// <summary>
        /// deposit status type ID
        /// </summary>
        public DepositStatusType DepositStatusType { get; set; }
        /// <summary>
        /// deposit voided date and time
        /// </summary>
        public DateTime? VoidedDateTime { get; set; }
        /// <summary>
        /// deposit creation date and time
        /// </summary>  
        public DateTime CreatedDateTime { get; set; }
        /// <summary>
        /// deposit location
        /// </summary>
        public string Location { get; set; }
        /// <summary>
        /// total receipts found for this deposit
        /// </summary>
        public int ReceiptCount { get; set; }
        /// <summary>
        /// deposit total amount
        /// </summary>
        public decimal DepositTotalAmount { get; set; }

        /// <summary>
        /// The xml tag for the root node that needs to be parsed for this domain
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.XmlRoot;
            }
        }

        /// <summary>
        /// populates this object from the custom xml doc provided using either the supplied tag name or the built in root tag.
        /// </summary>
        /// <param name="xmlReader">The xml reader positioned at a 'XmlRoot' start tag</param>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // Reads follow the same element order as WriteXml, so keep both methods in step when
            // adding or moving a field.
            ID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ID);
            CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            DepositDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.DepositDate);
            DepositName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DepositName);
            DepositNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DepositNumber);
            // The status is read as its numeric ID, which pairs with the (int) cast in WriteXml.
            // The criteria class sends the name instead.
            DepositStatusType = XmlUtility.ReadRequiredElementAsEnumID<DepositStatusType>(xmlReader, XmlTag.DepositStatusTypeID);
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            // VoidedDateTime is the only optional element; it is null for a deposit that has not
            // been voided.
            VoidedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VoidedDateTime);
            Location = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Location);
            ReceiptCount = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ReceiptCount);
            DepositTotalAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.DepositTotalAmount);
        }

        /// <summary>
        /// writes this object into a custom xml doc using either the supplied tag name or the built in root tag
        /// </summary>
        /// <param name="xmlWriter">The xml writer. It must be in a state for writing an element.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, CreatedDateTime);
            // The deposit date is written with Unspecified mode, so no time zone is attached.
            // CreatedDateTime uses the utility's default mode instead.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DepositDate, DepositDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DepositName, DepositName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DepositNumber, DepositNumber);
            // The enum is cast to int so the ID form matches ReadRequiredElementAsEnumID.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DepositStatusTypeID, (int)DepositStatusType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VoidedDateTime, VoidedDateTime);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Location, Location);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReceiptCount, ReceiptCount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DepositTotalAmount, DepositTotalAmount);

        }
    }
}
