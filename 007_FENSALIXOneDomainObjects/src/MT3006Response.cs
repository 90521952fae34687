namespace FENSALIX.One.DomainObjects
{
    using System.Collections.Generic;
    using System.Xml;

    using FENSALIX.Common.DomainObjects;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// Represents the response containing the repair order and accounting data to be exported/committed.
    /// </summary>
    public sealed class MT3006Response : XmlVersionConvertableBase
    {
        /// <summary>
        /// Creates an instance of an MT3006Response.
        /// </summary>
        public MT3006Response()
        {
            // Both lists start empty so that ReadXml can fill them in place. The collection
            // readers add to an existing list and never create one.
            this.TransactionRecords = new List<AccountingTransactionRecord>();
            this.SalesAdjustments = new List<SalesAdjustment>();
        }


        /// <summary>
        /// Creates an instance of an MT3006Response
        /// </summary>
        /// <param name="repairOrder">The repair order being committed</param>
        /// <param name="exportedCustomerAccountingID">The accounting id (if any) that the customer was exported/committed to - null if none</param>
        /// <param name="futureCustomerAccountingID">The accounting id (if any) that the customer will be exported/committed to - null if none</param>
        /// <param name="isFutureCustomerInsurance">Is the customer as it will be exported/committed an insurance company.</param>
        /// <param name="generatedCustomerAccountingID">The accounting id of the customer object being committed - null if none</param>
        /// <param name="accountingPackageType">The type of accounting package being used</param>
        /// <param name="accountingGroupName">The name of the accounting group to be use during export</param>
        /// <param name="customerFormatType">The type of 3rd party program being used to format the name of the customer</param>
        /// <param name="customerFormatUseInsuranceIfExists">Is Insurance to be uses as the default if exists</param>
        /// <param name="transactionRecords">The transactions to be exported/committed</param>
        /// <param name="salesAdjustments">The sales adjustments for all sales attachments</param>
        public MT3006Response(RepairOrder repairOrder,
            string exportedCustomerAccountingID, string futureCustomerAccountingID, bool? isFutureCustomerInsurance,
            string generatedCustomerAccountingID, AccountingPackageType? accountingPackageType, string accountingGroupName,
            AccountingExportCustomerFormatType? customerFormatType, bool? customerFormatUseInsuranceIfExists,
            List<AccountingTransactionRecord> transactionRecords, List<SalesAdjustment> salesAdjustments)
        {
            this.RepairOrder = repairOrder;
            this.ExportedCustomerAccountingID = exportedCustomerAccountingID;
            this.FutureCustomerAccountingID = futureCustomerAccountingID;
            this.IsFutureCustomerInsurance = isFutureCustomerInsurance;
            this.GeneratedCustomerAccountingID = generatedCustomerAccountingID;
            this.AccountingPackageType = accountingPackageType;
            this.AccountingGroupName = accountingGroupName;
            this.CustomerFormatType = customerFormatType;
            this.CustomerFormatUseInsuranceIfExists = customerFormatUseInsuranceIfExists;

            // A null transaction list becomes an empty one, so WriteXml always has a collection to
            // write under the transactionRecords tag.
            this.TransactionRecords = transactionRecords ?? new List<AccountingTransactionRecord>();

            // Unlike the transaction records, the sales adjustments are stored exactly as passed,
            // and that includes null.
            this.SalesAdjustments = salesAdjustments;
        }


        /// <summary>
        /// Gets the RepairOrder being committed
        /// </summary>
        public RepairOrder RepairOrder { get; private set; }

        /// <summary>
        /// The accounting id (if any) that the customer was exported/committed to - null if none
        /// </summary>
        public string ExportedCustomerAccountingID { get; private set; }

        /// <summary>
        /// The accounting id (if any) that the customer will be exported/committed to - null if none
        /// </summary>
        public string FutureCustomerAccountingID { get; private set; }

        /// <summary>
        /// Is the customer as it will be exported/committed an insurance company.
        /// </summary>
        public bool? IsFutureCustomerInsurance { get; private set; }

        /// <summary>
        /// Gets the id of the customer accounting object being committed
        /// </summary>
        public string GeneratedCustomerAccountingID { get; private set; }


        /// <summary>
        /// Gets the accounting package type that will be used
        /// </summary>
        public AccountingPackageType? AccountingPackageType { get; private set; }

        /// <summary>
        /// Gets the accounting group name to be used during export
        /// </summary>
        public string AccountingGroupName{ get; private set; }

        /// <summary>
        /// Gets the type of 3rd party program being used to format the name of the customer
        /// </summary>
        public AccountingExportCustomerFormatType? CustomerFormatType { get; private set; }

        /// <summary>
        /// Gets whether insurance should be used as the default if exists
        /// </summary>
        public bool? CustomerFormatUseInsuranceIfExists { get; private set; }

        /// <summary>
        /// Gets the transactions that should/would be exported
        /// </summary>
        public List<AccountingTransactionRecord> TransactionRecords { get; private set; }

        /// <summary>
        /// The sales adjustments for all sales attachments.
        /// </summary>
        public List<SalesAdjustment> SalesAdjustments { get; private set; }


        /// <summary>
        /// Gets the root xml tag when de/serializing the object
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }


        /// <summary>
        /// Reads the object from an xml stream.
        /// </summary>
        /// <param name="xmlReader">The xml reader.</param>
        /// <param name="versionNumber">the version number</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The repair order is read first because WriteXml writes it first. The reader takes
            // elements in sequence, so every read below must follow the same order as WriteXml.
            this.RepairOrder = new RepairOrder();
            ((XmlVersionConvertableBase)this.RepairOrder).ReadFullXml(xmlReader, versionNumber);

            // An optional element that is absent comes back as null. This keeps the "null if none"
            // meaning given on the customer accounting ID properties.
            this.ExportedCustomerAccountingID = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ExportedCustomerAccountingID);
            this.FutureCustomerAccountingID = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.FutureCustomerAccountingID);
            this.IsFutureCustomerInsurance =
                XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsFutureCustomerInsurance);
            this.GeneratedCustomerAccountingID = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.GeneratedCustomerAccountingID);

            // Enums are read by name rather than by numeric value, so renaming an enum member
            // changes what is accepted on the wire.
            this.AccountingPackageType = XmlUtility.ReadOptionalElementAsEnumName<AccountingPackageType>(xmlReader, XmlTag.AccountingPackageType);
            this.AccountingGroupName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AccountingGroupName);
            this.CustomerFormatType = XmlUtility.ReadOptionalElementAsEnumName<AccountingExportCustomerFormatType>(xmlReader, XmlTag.CustomerFormatType);
            this.CustomerFormatUseInsuranceIfExists = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.CustomerFormatUseInsuranceIfExists);

            // Transaction records are written at every version, so this read is not gated.
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, this.TransactionRecords, XmlTag.TransactionRecords);


            // Sales adjustments are only written from version 14 onward, so the reader first
            // checks that the current element is the salesAdjustments tag. For older messages the
            // list is left untouched, which is empty when the default constructor built the
            // object.
            if (xmlReader.Name == XmlTag.SalesAdjustments)
            {
                CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, this.SalesAdjustments, XmlTag.SalesAdjustments);
            }
        }


        /// <summary>
        /// Writes the object contents to an xml stream.
        /// </summary>
        /// <param name="xmlWriter">The xml writer.</param>
        /// <param name="versionNumber">the version number</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            ((XmlVersionConvertableBase)this.RepairOrder).WriteFullXml(xmlWriter, versionNumber);

            // The order of these writes defines the element layout on the wire and must stay in
            // step with ReadXml.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ExportedCustomerAccountingID, this.ExportedCustomerAccountingID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FutureCustomerAccountingID, this.FutureCustomerAccountingID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsFutureCustomerInsurance, this.IsFutureCustomerInsurance);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.GeneratedCustomerAccountingID, this.GeneratedCustomerAccountingID);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AccountingPackageType, this.AccountingPackageType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AccountingGroupName, this.AccountingGroupName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerFormatType, this.CustomerFormatType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerFormatUseInsuranceIfExists, this.CustomerFormatUseInsuranceIfExists);

            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, this.TransactionRecords, XmlTag.TransactionRecords);

            // Messages below version 14 carry no salesAdjustments element. This matches the
            // tag-name check in ReadXml.
            if (versionNumber >= 14)
            {
                CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, this.SalesAdjustments, XmlTag.SalesAdjustments);
            }
        }


        /// <summary>
        /// Contains the names of the xml reader/writer
        /// </summary>
        static class XmlTag
        {
            /// <summary>
            /// These are the element names on the wire. XML names are case-sensitive, so changing
            /// the spelling or casing of any of them breaks exchange with the other side.
            /// </summary>
            public const string Root = "mT3006Response";

            public const string ExportedCustomerAccountingID = "exportedCustomerAccountingID";
            public const string FutureCustomerAccountingID = "futureCustomerAccountingID";
            public const string IsFutureCustomerInsurance = "isFutureCustomerInsurance";
            public const string GeneratedCustomerAccountingID = "generatedCustomerAccountingID";

            public const string AccountingPackageType = "accountingPackageType";
            public const string AccountingGroupName = "accountingGroupName";
            public const string CustomerFormatType = "customerFormatType";
            public const string CustomerFormatUseInsuranceIfExists = "customerFormatUseInsuranceIfExists";
            public const string TransactionRecords = "transactionRecords";

            public const string SalesAdjustments = "salesAdjustments";
        }
    }
}
