namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;

    using FENSALIX.Framework.Xml;

    /// <summary>
    /// Represents a RepairOrderClose (201) CIECA EMS document (including version 1.1).
    /// </summary>
    public class Ems201RepairOrderCloseDocument : EmsDocumentBase
    {
        /// <summary>
        /// Description text for this type of document summary.
        /// </summary>
        public const string ElementTypeDescription = "Ems201RepairOrderClose";

        /// <summary>
        /// Both administration sections stay null until an ad1 or ad2 element is read, unlike the
        /// envelope, which is created up front.
        /// </summary>
        private Ems201AdministrationOne _adminOne;
        private Ems201AdministrationTwo _adminTwo;

        private Ems201Envelope _envelope = new Ems201Envelope();

        /// <summary>
        /// Initializes a new instance of the <see cref="Ems201RepairOrderCloseDocument"/> class.
        /// </summary>
        public Ems201RepairOrderCloseDocument()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Ems201RepairOrderCloseDocument"/> class.
        /// </summary>
        /// <param name="documentFileName">File name of the document.</param>
        /// <param name="documentModifiedDate">Last modified date of the document.</param>
        public Ems201RepairOrderCloseDocument(string documentFileName, DateTime documentModifiedDate)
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
        /// Gets administration section 1.
        /// </summary>
        public Ems201AdministrationOne AdminOne
        {
            get
            {
                return _adminOne;
            }
        }

        /// <summary>
        /// Gets administration section 2.
        /// </summary>
        public Ems201AdministrationTwo AdminTwo
        {
            get
            {
                return _adminTwo;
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
            // The file name and modified date must come first, as required elements, matching the
            // order WriteXml uses.
            DocumentFileName = XmlUtility.ReadRequiredElement(xmlReader, "documentFileName");
            DocumentModifiedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, "documentModifiedDateTime");

            // Loops until the reader returns to the root depth; every case must move the reader
            // past its element so the loop advances.
            while (xmlReader.Depth > 0)
            {
                // Section names are compared case-insensitively; the writer always emits lower
                // case.
                switch (xmlReader.Name.ToLower())
                {
                    case "env":
                        xmlReader.ReadStartElement();
                        // A repeated section replaces the earlier one; the same holds for ad1 and
                        // ad2 below.
                        _envelope = new Ems201Envelope();
                        _envelope.ReadXml(xmlReader);
                        xmlReader.ReadEndElement();
                        break;
                    case "ad1":
                        xmlReader.ReadStartElement();
                        _adminOne = new Ems201AdministrationOne();
                        _adminOne.ReadXml(xmlReader);
                        xmlReader.ReadEndElement();
                        break;
                    case "ad2":
                        xmlReader.ReadStartElement();
                        _adminTwo = new Ems201AdministrationTwo();
                        _adminTwo.ReadXml(xmlReader);
                        xmlReader.ReadEndElement();
                        break;
                    default:
                        // Unrecognised elements are skipped whole and are not kept for writing
                        // back.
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

            // The ad1 and ad2 sections are written only when present, so a document built or read
            // without them writes without those sections.
            if (_adminOne != null)
            {
                xmlWriter.WriteStartElement("ad1");
                _adminOne.WriteXml(xmlWriter);
                xmlWriter.WriteEndElement();
            }

            if (_adminTwo != null)
            {
                xmlWriter.WriteStartElement("ad2");
                _adminTwo.WriteXml(xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }
    }
}
