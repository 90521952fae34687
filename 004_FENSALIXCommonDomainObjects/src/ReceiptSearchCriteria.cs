/*
 * Collects optional receipt search filters and serializes them under the root tag in XmlTag.Root,
 * passing a version number to both ReadXml and WriteXml. Every filter is nullable or a string and
 * goes through the optional-element helpers, so any combination of filters may be left unset.
 * WriteXml gates the two last elements on the version: receiptCategory at 19 and
 * receiptDepositStatus at 3. ReadXml takes the elements in the same order as WriteXml. Status and
 * Category travel as enum names, and ReceiptDepositStatus travels as its numeric ID.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class ReceiptSearchCriteria : XmlVersionConvertableBase
    {

        #region Xml '<receiptSearchCriteria>' Construction

        private class XmlTag
        {
            /// <summary>
            /// XmlTagRoot returns this constant, so the element on the wire is
            /// &lt;customerPaymentSearchCriteria&gt; rather than a name derived from the class.
            /// </summary>
            public const string Root = "customerPaymentSearchCriteria";
            public const string RepairFacilityID = "repairFacilityID";
            public const string ReceiptNumber = "receiptNumber";
            public const string Source = "source";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string CheckNumber = "checkNumber";
            public const string Status = "status";
            public const string CreateBeginDate = "createBeginDate";
            public const string CreateEndDate = "createEndDate";
            public const string ReceiptDepositStatus = "receiptDepositStatus";
            public const string ReceiptCategory = "receiptCategory";
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the repair facility id.
        /// </summary>
        /// <value>The repair facility id.</value>
        public Nullable<Int32> RepairFacilityID
        {
            get { return _repairFacilityID; }
            set { _repairFacilityID = value; }
        }

        private Nullable<Int32> _repairFacilityID;

        /// <summary>
        /// Gets or sets the customer payment number.
        /// </summary>
        /// <value>The customer payment number.</value>
        public Nullable<Int32> ReceiptNumber
        {
            get { return _receiptNumber; }
            set { _receiptNumber = value; }
        }
        private Nullable<Int32> _receiptNumber;

        /// <summary>
        /// Gets or sets the repair order number.
        /// </summary>
        /// <value>The repair order number.</value>
        public String RepairOrderNumber
        {
            get { return _repairOrderNumber; }
            set { _repairOrderNumber = value; }
        }
        private String _repairOrderNumber;

        /// <summary>
        /// Gets or sets the source.
        /// </summary>
        /// <value>The source.</value>
        public String Source
        {
            get { return _source; }
            set { _source = value; }
        }
        private String _source;


        /// <summary>
        /// Gets or sets the check number.
        /// </summary>
        /// <value>The check number.</value>
        public String CheckNumber
        {
            get { return _checkNumber; }
            set { _checkNumber = value; }
        }
        private String _checkNumber;

        /// <summary>
        /// Gets or sets the create begin date.
        /// </summary>
        /// <value>The create begin date.</value>
        public Nullable<DateTime> CreateBeginDate
        {
            get { return _createBeginDate; }
            set { _createBeginDate = value; }
        }
        private Nullable<DateTime> _createBeginDate;

        /// <summary>
        /// Gets or sets the create end date.
        /// </summary>
        /// <value>The create end date.</value>
        public Nullable<DateTime> CreateEndDate
        {
            get { return _createEndDate; }
            set { _createEndDate = value; }
        }
        private Nullable<DateTime> _createEndDate;

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public Nullable<ReceiptStatus> Status
        {
            get { return _status; }
            set { _status = value; }
        }
        private Nullable<ReceiptStatus> _status;

        /// <summary>
        /// Category and ReceiptDepositStatus are auto-properties with no backing field, so ReadXml
        /// and WriteXml go through the properties for these two and through the private fields for
        /// the rest.
        /// </summary>
        public Nullable<ReceiptCategory> Category { get; set; }

        public Nullable<ReceiptDepositStatus> ReceiptDepositStatus { get; set; }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        #endregion

        #region XmlVersionConvertableBase

        /// <summary>
        /// Reads the fields in the same order WriteXml writes them, using an optional-element
        /// reader for each one.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            _repairFacilityID = xmlReader.ReadOptionalElementAsInt32(XmlTag.RepairFacilityID);
            _receiptNumber = xmlReader.ReadOptionalElementAsInt32(XmlTag.ReceiptNumber);
            _repairOrderNumber = xmlReader.ReadOptionalElement(XmlTag.RepairOrderNumber);
            _source = xmlReader.ReadOptionalElement(XmlTag.Source);
            _checkNumber = xmlReader.ReadOptionalElement(XmlTag.CheckNumber);
            _status = xmlReader.ReadOptionalElementAsEnumName<ReceiptStatus>(XmlTag.Status);
            _createBeginDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.CreateBeginDate);
            _createEndDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.CreateEndDate);

            Category = xmlReader.ReadOptionalElementAsEnumName<ReceiptCategory>(XmlTag.ReceiptCategory);
            // Status and Category are read as enum names, but ReceiptDepositStatus is read as an
            // enum ID. WriteXml mirrors this by casting ReceiptDepositStatus to int? before
            // writing it.
            ReceiptDepositStatus = xmlReader.ReadOptionalElementAsEnumID<ReceiptDepositStatus>(XmlTag.ReceiptDepositStatus);
        }

        /// <summary>
        /// Writes the XML Element and its children
        /// </summary>
        /// <param name="xmlWriter">instance of a XmlWriter</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Writes in the same order ReadXml reads, so reordering or adding a field needs the
            // matching change in ReadXml.
            xmlWriter.WriteOptionalElement(XmlTag.RepairFacilityID, _repairFacilityID);
            xmlWriter.WriteOptionalElement(XmlTag.ReceiptNumber, _receiptNumber);
            xmlWriter.WriteOptionalElement(XmlTag.RepairOrderNumber, _repairOrderNumber);
            xmlWriter.WriteOptionalElement(XmlTag.Source, _source);
            xmlWriter.WriteOptionalElement(XmlTag.CheckNumber, _checkNumber);
            xmlWriter.WriteOptionalElement(XmlTag.Status, _status);
            // Both dates pass XmlDateTimeSerializationMode.Unspecified, the mode under which
            // .NET's XmlConvert formats a DateTime without a time-zone offset and without
            // converting it.
            xmlWriter.WriteOptionalElement(XmlTag.CreateBeginDate, _createBeginDate, XmlDateTimeSerializationMode.Unspecified);
            xmlWriter.WriteOptionalElement(XmlTag.CreateEndDate, _createEndDate, XmlDateTimeSerializationMode.Unspecified);
            // With versionNumber 18 the category element is left out of the output, and with 19 or
            // later it is written. The deposit-status gate at 3 works the same way, so a version 2
            // writer emits neither element.
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.ReceiptCategory, versionNumber, 19, Category);
            // The cast to int? sends the numeric value of the enum, which ReadXml decodes with
            // ReadOptionalElementAsEnumID. A null property stays null through the cast.
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.ReceiptDepositStatus, versionNumber, 3, (int?)ReceiptDepositStatus);
        }
        #endregion
    }
}
