using System;
using System.Collections.Generic;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This class contains all information for an EMS version 2.6 Part Price Change File.
    /// </summary>
    public class Ems26PartPriceChangeDocument : EmsDocumentBase
    {
        /// <summary>
        /// Indicates the transaction type of the EMS document.
        /// </summary>
        public const String ElementTypeDescription = "Ems26PartPriceChange";

        /// <summary>
        /// The Envelope section of the administration records section in an EMS document.
        /// </summary>
        private Ems26Envelope _envelope = new Ems26Envelope();
        /// <summary>
        /// A list of all line items in the line item records section of an EMS document.
        /// </summary>
        private readonly List<Ems26LineItem> _lineItems = new List<Ems26LineItem>();
       
        /// <summary>
        /// Creates a EmsPartPriceChangeDocument object with the default values.
        /// </summary>
        public Ems26PartPriceChangeDocument() : base() { }

        /// <summary>
        /// Creates a EmsPartPriceChangeDocument object with the specified values.
        /// </summary>
        /// <param name="documentFileName">The file name of the source EMS document on disk.</param>
        /// <param name="documentModifiedDate">The modified date of the source file on disk.</param>
        public Ems26PartPriceChangeDocument(String documentFileName, DateTime documentModifiedDate)
            : base(documentFileName, documentModifiedDate) { }

        /// <summary>
        /// Gets the the Envelope section of the administration records section in an EMS document.
        /// </summary>
        public Ems26Envelope Envelope { get { return _envelope; } }
        /// <summary>
        /// Gets a list of all line items in the line item records section of an EMS document.
        /// </summary>
        public List<Ems26LineItem> LineItems { get { return _lineItems; } }

        /// <summary>
        /// Returns the EMS version of the document.
        /// </summary>
        /// <returns></returns>
        protected override string getEmsVersion() { return "2.6"; }
        /// <summary>
        /// Returns the Estimating Platform for this document.
        /// </summary>
        /// <returns></returns>
        protected override string getEmsEstimatingPlatform() { return _envelope.EstimatingPlatform; }
        /// <summary>
        /// Returns the Transaction Type for this document.
        /// </summary>
        /// <returns></returns>
        protected override string getEmsTransactionType() { return _envelope.TransactionType; }
        /// <summary>
        /// Returns the Vehicle Vin if set; else null. Not used for this transaction type.
        /// </summary>
        /// <returns></returns>
        protected override string getVehicleVin() { return null; }
        /// <summary>
        /// Returns the Unique File Identifier for this document.
        /// </summary>
        /// <returns></returns>
        protected override String getUniqueFileIdentifier() { return _envelope.UniqueFileIdentifier; }        
        /// <summary>
        /// Returns the Estimate File Identifier for this docment.
        /// </summary>
        /// <returns></returns>
        protected override string getEstimateFileIdentifier() { return _envelope.EstimateFileIdentifier; }
        /// <summary>
        /// Returns the Estimating Software version for this document.
        /// </summary>
        /// <returns></returns>
        protected override string getEstSwVersion() { return _envelope.SoftwareVersion; }
        
        /// <summary>
        /// Generates an Ems26PartPriceChangeDocument from the specified Xml.
        /// </summary>
        /// <param name="xmlReader">The Xml Reader object.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The metadata element order must match WriteXml. Only envelope and line item sections
            // are kept, and all other sections are skipped.
            this.DocumentFileName = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElement(xmlReader, "documentFileName");
            this.DocumentModifiedDateTime = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsDateTime(xmlReader, "documentModifiedDateTime");

            // Each case must leave the reader on the next sibling or on the root end tag, or this
            // loop does not end.
            while (xmlReader.Depth > 0)
            {
                switch (xmlReader.Name.ToLower())
                {
                    case "env": xmlReader.ReadStartElement(); _envelope = new Ems26Envelope(); _envelope.ReadXml(xmlReader); xmlReader.ReadEndElement(); break;
                    // The line item list is readonly and only appended to, so a second read adds
                    // to the earlier items. The end tag is read whenever the section is not an
                    // empty element, even when it holds no rows.
                    case "lin": { bool isEmptyLin = xmlReader.IsEmptyElement; xmlReader.ReadStartElement(); if (!isEmptyLin) { while (xmlReader.Name == "row") { Ems26LineItem lineItem = new Ems26LineItem(); lineItem.ReadXml(xmlReader); _lineItems.Add(lineItem); }; xmlReader.ReadEndElement(); } break; }
                    // Sections this document type does not hold, such as administration or
                    // vehicle, are dropped on read, so they are lost on a read-then-write round
                    // trip.
                    default: xmlReader.ReadOuterXml(); break;
                }
            }
        }

        /// <summary>
        /// Generates the Xml for the Ems Part Price Change Document.
        /// </summary>
        /// <param name="xmlWriter">The Xml Writer object.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "documentFileName", this.DocumentFileName);
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "documentModifiedDateTime", this.DocumentModifiedDateTime);

            xmlWriter.WriteStartElement("env");
            _envelope.WriteXml(xmlWriter);
            xmlWriter.WriteEndElement();

            // An empty line item list is written as an empty lin element.
            xmlWriter.WriteStartElement("lin");
            for (int i = 0; i < _lineItems.Count; i++)
                _lineItems[i].WriteXml(xmlWriter);
            xmlWriter.WriteEndElement();
        }
    }
}
