namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    using FENSALIX.Framework.Xml;

    /// <summary>
    /// Represents a PartPriceChange (201) CIECA EMS document (including version 1.1).
    /// </summary>
    public class Ems201PartPriceChangeDocument : EmsDocumentBase
    {
        /// <summary>
        /// Description text for this type of document summary.
        /// </summary>
        public const string ElementTypeDescription = "Ems201PartPriceChange";

        private Ems201Envelope _envelope = new Ems201Envelope();
        private List<Ems201LineItem> _lineItems = new List<Ems201LineItem>();

        /// <summary>
        /// Initializes a new instance of the <see cref="Ems201PartPriceChangeDocument"/> class.
        /// </summary>
        public Ems201PartPriceChangeDocument()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Ems201PartPriceChangeDocument"/> class.
        /// </summary>
        /// <param name="documentFileName">File name of the document.</param>
        /// <param name="documentModifiedDate">Last modified date of the document.</param>
        public Ems201PartPriceChangeDocument(string documentFileName, DateTime documentModifiedDate)
            : base(documentFileName, documentModifiedDate)
        {
        }

        /// <summary>
        /// Gets document envelope.
        /// </summary>
        public Ems201Envelope Envelope
        {
            get
            {
                return _envelope;
            }
        }

        /// <summary>
        /// Gets line items.
        /// </summary>
        public List<Ems201LineItem> LineItems
        {
            get
            {
                return _lineItems;
            }
        }

        /// <summary>
        /// Gets the EMS document version.
        /// </summary>
        /// <returns>The EMS document version.</returns>
        protected override string getEmsVersion()
        {
            return _envelope.CiecaEmsVersionNumber;
        }

        /// <summary>
        /// Gets estimating platform.
        /// </summary>
        /// <returns>The estimating platform.</returns>
        protected override string getEmsEstimatingPlatform()
        {
            return _envelope.EstimatingPlatform;
        }

        /// <summary>
        /// Gets document transaction type.
        /// </summary>
        /// <returns>The document transaction type.</returns>
        protected override string getEmsTransactionType()
        {
            return _envelope.TransactionType;
        }

        /// <summary>
        /// Gets vehicle VIN.
        /// </summary>
        /// <returns>The vehicle VIN.</returns>
        protected override string getVehicleVin()
        {
            // This document carries no vehicle, so the VIN is always null.
            return null;
        }

        /// <summary>
        /// Gets unique file identifier.
        /// </summary>
        /// <returns>The unique file identifier.</returns>
        protected override string getUniqueFileIdentifier()
        {
            return _envelope.UniqueFileIdentifier;
        }

        /// <summary>
        /// Gets estimate file identifier.
        /// </summary>
        /// <returns>The estimate file identifier.</returns>
        protected override string getEstimateFileIdentifier()
        {
            return _envelope.EstimateFileIdentifier;
        }

        /// <summary>
        /// Gets software version.
        /// </summary>
        /// <returns>The software version.</returns>
        protected override string getEstSwVersion()
        {
            return this._envelope.SoftwareVersion;
        }

        /// <summary>
        /// Reads the object data from XML.
        /// </summary>
        /// <param name="xmlReader">XmlReader containing the XML data.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The file name and modified date are read first and as required elements, so the
            // reader must be positioned on them before any section; WriteXml emits them in the
            // same order.
            DocumentFileName = XmlUtility.ReadRequiredElement(xmlReader, "documentFileName");
            DocumentModifiedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, "documentModifiedDateTime");

            // Loops until the reader climbs back to the root depth, so each case must leave the
            // reader on the next sibling or the loop will not advance.
            while (xmlReader.Depth > 0)
            {
                // Section names are matched case-insensitively, so "ENV" and "env" are read alike;
                // the writer always emits lower case.
                switch (xmlReader.Name.ToLower())
                {
                    case "env":
                        xmlReader.ReadStartElement();
                        // A later env element replaces the earlier envelope rather than merging
                        // into it.
                        _envelope = new Ems201Envelope();
                        _envelope.ReadXml(xmlReader);
                        xmlReader.ReadEndElement();
                        break;
                    case "lin":
                        bool isEmptyLin = xmlReader.IsEmptyElement;
                        xmlReader.ReadStartElement();
                        // An empty lin section holds no row elements; its end tag, if it has one,
                        // is read before the break.
                        if (xmlReader.Name != "row")
                        {
                            if (!isEmptyLin)
                            {
                                xmlReader.ReadEndElement();
                            }

                            break;
                        }

                        // Each line item's ReadXml must consume its own row element, otherwise
                        // this loop never ends.
                        while (xmlReader.Name == "row")
                        {
                            Ems201LineItem lineItem = new Ems201LineItem();
                            lineItem.ReadXml(xmlReader);
                            // Line items are appended, not replaced, so a second lin section adds
                            // to the rows already read.
                            _lineItems.Add(lineItem);
                        }

                        xmlReader.ReadEndElement();
                        break;
                    default:
                        // Unknown elements are skipped whole, so extra sections in the input are
                        // dropped and will not be written back.
                        xmlReader.ReadOuterXml();
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the object data to XML.
        /// </summary>
        /// <param name="xmlWriter">XmlWriter to write the XML data to.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, "documentFileName", DocumentFileName);
            XmlUtility.WriteRequiredElement(xmlWriter, "documentModifiedDateTime", DocumentModifiedDateTime);

            xmlWriter.WriteStartElement("env");
            _envelope.WriteXml(xmlWriter);
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("lin");
            // Each line item writes its own row element; with no items an empty lin element is
            // still written.
            for (int i = 0; i < _lineItems.Count; i++)
            {
                _lineItems[i].WriteXml(xmlWriter);
            }

            xmlWriter.WriteEndElement();
        }
    }
}
