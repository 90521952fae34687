/*
 * Models a deposit and its receipts, and converts it to and from versioned XML. WriteXml emits
 * each field as a child element named by an XmlTag constant, and ReadXml reads the same elements
 * back in the same order. The receipt list is handled by CollectionXmlConverter with the same
 * version number. The constructor creates that list, so reading into a new object already has a
 * list to pass.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class Deposit : XmlVersionConvertableBase
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public Deposit()
        {
            // Created here so ReadXml can hand a non-null list to CollectionXmlConverter when it
            // reads into a new object.
            Receipts = new List<RepairOrderReceipt>();
        }

        /// <summary>
        /// XML tag names
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// Element names shared by ReadXml and WriteXml; renaming one changes the XML format in
            /// both directions.
            /// </summary>
            public const string XmlRoot = "deposit";
            public const string ID = "id";
            public const string DepositName = "deposit_name";
            public const string RepairFacilityID = "repair_facility_id";
            public const string CreatedDateTime = "created_datetime";
            public const string ModifiedDateTime = "modified_datetime";
            public const string VoidedDateTime = "voided_datetime";
            public const string DepositDate = "deposit_date";
            public const string DepositNumber = "deposit_number";
            public const string DepositStatusTypeID = "deposit_status_type_id";
            public const string DepositedByUserID = "depositedByUserID";
        }

        /// <summary>
        /// Nullable, so it goes through the optional element reader and writer instead of the
        /// required ones used for most fields.
        /// </summary>
        public long? ID { get; set; }
        public string DepositName { get; set; }
        public string DepositNumber { get; set; }
        public int DepositedByUserID { get; set; }

        public DateTime DepositDate { get; set; }
        public int RepairFacilityID { get; set; }
        public DepositStatusType DepositStatusType { get; set; }
        /// <summary>
        /// Nullable, and paired with the optional date reader and writer.
        /// </summary>
        public DateTime? VoidedDateTime { get; set; }
        public DateTime ModifiedDateTime { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public List<RepairOrderReceipt> Receipts { get; set; }

        #region Override Methods

        /// <summary>
        /// Sets the name of the XML Root tag that identifies this object when rendered to XML
        /// </summary>
        public override string XmlTagRoot
        {
            // Name of the root element that wraps the child elements written below.
            get { return XmlTag.XmlRoot; }
        }

        /// <summary>
        /// Read object from xml using specified reader and version
        /// </summary>
        /// <param name="xmlReader">reader for reading xml object</param>
        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            // The reads run in the same order as the writes in WriteXml; a new field must be added
            // at the same position in both methods.
            ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ID);
            CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            DepositDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.DepositDate);
            DepositName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DepositName);
            DepositNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DepositNumber);
            DepositStatusType = XmlUtility.ReadRequiredElementAsEnumName<DepositStatusType>(xmlReader, XmlTag.DepositStatusTypeID);
            ModifiedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ModifiedDateTime);
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            VoidedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VoidedDateTime);
            DepositedByUserID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.DepositedByUserID);
            // The receipts are read last, after every scalar element, using the same version
            // number passed in.
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, Receipts);
        }

        /// <summary>
        /// Write object to xml using specified writer and version
        /// </summary>
        /// <param name="xmlWriter">writer for writing xml object</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);
            // Unspecified mode writes the DateTime without converting it to or from UTC.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, CreatedDateTime, System.Xml.XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DepositDate, DepositDate, System.Xml.XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DepositName, DepositName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DepositNumber, DepositNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DepositStatusTypeID, (int)DepositStatusType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ModifiedDateTime, ModifiedDateTime, System.Xml.XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VoidedDateTime, VoidedDateTime, System.Xml.XmlDateTimeSerializationMode.Unspecified);
            // The int is wrapped in int? so the call can use the optional-element overload.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DepositedByUserID, new int?(DepositedByUserID));
            // The receipts are written last, matching their position in ReadXml.
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, Receipts);
        }

        #endregion Override Methods
    }
}
