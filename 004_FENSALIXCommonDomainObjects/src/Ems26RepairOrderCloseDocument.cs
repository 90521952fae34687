using System;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This class contains all information for an EMS version 2.6 Repair Order Close File.
    /// </summary>
    public class Ems26RepairOrderCloseDocument : EmsDocumentBase
    {
        /// <summary>
        /// Indicates the transaction type of the EMS document.
        /// </summary>
        public const String ElementTypeDescription = "Ems26RepairOrderClose";

        /// <summary>
        /// The Administration One section of the adiminstration records section in an EMS document.
        /// </summary>        
        private Ems26AdministrationOne _adminOne;
        /// <summary>
        /// The Administration Two section of the adiminstration records section in an EMS document.
        /// </summary>
        private Ems26AdministrationTwo _adminTwo;
        /// <summary>
        /// The Envelope section of the administration records section in an EMS document.
        /// </summary>
        private Ems26Envelope _envelope = new Ems26Envelope();

        /// <summary>
        /// Creates a EmsRepairOrderCloseDocument object with the default values.
        /// </summary>
        public Ems26RepairOrderCloseDocument() : base() { }

        /// <summary>
        /// Creates a EmsRepairOrderCloseDocument object with the specified values.
        /// </summary>
        /// <param name="documentFileName">The file name of the source EMS document on disk.</param>
        /// <param name="documentModifiedDate">The modified date of the source file on disk.</param>
        public Ems26RepairOrderCloseDocument(String documentFileName, DateTime documentModifiedDate)
            : base(documentFileName, documentModifiedDate) { }

        /// <summary>
        /// Gets the the Envelope section of the administration records section in an EMS document.
        /// </summary>
        public Ems26Envelope Envelope { get { return _envelope; } }
        /// <summary>
        /// Gets the Administration One section of the adiminstration records section in an EMS document.
        /// </summary>
        public Ems26AdministrationOne AdminOne { get { return _adminOne; } }
        /// <summary>
        /// Gets the Administration Two section of the adiminstration records section in an EMS document.
        /// </summary>
        public Ems26AdministrationTwo AdminTwo { get { return _adminTwo; } }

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
        /// Generates an Ems26RepairOrderCloseDocument from the specified Xml.
        /// </summary>
        /// <param name="xmlReader">The Xml Reader object.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The metadata elements are read first and in WriteXml's order. Only env, ad1 and ad2
            // are kept.
            this.DocumentFileName = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElement(xmlReader, "documentFileName");
            this.DocumentModifiedDateTime = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsDateTime(xmlReader, "documentModifiedDateTime");

            // Each case must advance the reader past its section, or this loop does not end.
            while (xmlReader.Depth > 0)
            {
                switch (xmlReader.Name.ToLower())
                {
                    // Reading a second env section replaces the first, so only the last envelope
                    // read is kept.
                    case "env": xmlReader.ReadStartElement(); _envelope = new Ems26Envelope(); _envelope.ReadXml(xmlReader); xmlReader.ReadEndElement(); break;
                    case "ad1": xmlReader.ReadStartElement(); _adminOne = new Ems26AdministrationOne(); _adminOne.ReadXml(xmlReader); xmlReader.ReadEndElement(); break;
                    case "ad2": xmlReader.ReadStartElement(); _adminTwo = new Ems26AdministrationTwo(); _adminTwo.ReadXml(xmlReader); xmlReader.ReadEndElement(); break;
                    // Sections this document type does not hold are discarded.
                    default: xmlReader.ReadOuterXml(); break;
                }
            }
        }

        /// <summary>
        /// Generates the Xml for the Ems Repair Order Close Document.
        /// </summary>
        /// <param name="xmlWriter">The Xml Writer object.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "documentFileName", this.DocumentFileName);
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "documentModifiedDateTime", this.DocumentModifiedDateTime);

            xmlWriter.WriteStartElement("env");
            _envelope.WriteXml(xmlWriter);
            xmlWriter.WriteEndElement();

            // AdminOne and AdminTwo are written only when present.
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
