using System;
using System.Collections.Generic;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This class contains all information for an EMS version 2.6 Estimate Assignment File.
    /// </summary>
    public class Ems26AssignmentDocument : EmsDocumentBase
    {
        /// <summary>
        /// Indicates the transaction type of the EMS document.
        /// </summary>
        public const String ElementTypeDescription = "Ems26Assignment";

        /// <summary>
        /// The Administration One section of the adiminstration records section in an EMS document.
        /// </summary>        
        private Ems26AdministrationOne _adminOne;
        /// <summary>
        /// The Administration Two section of the adiminstration records section in an EMS document.
        /// </summary>
        private Ems26AdministrationTwo _adminTwo;
        /// <summary>
        /// The Totals section of the subtotal line records section in an EMS document.
        /// </summary>
        private Ems26Total _total;
        /// <summary>
        /// The Vehicle section of the vehicle records section in an EMS document.
        /// </summary>
        private Ems26Vehicle _vehicle;

        /// <summary>
        /// The Envelope section of the administration records section in an EMS document.
        /// </summary>
        private Ems26Envelope _envelope = new Ems26Envelope();        
        /// <summary>
        /// A list of all subtotal lines in the subtotal records section of an EMS document.
        /// </summary>
        private List<Ems26SubTotal> _subTotals = new List<Ems26SubTotal>();      
  
        /// <summary>
        /// Creates a EmsAssignmentDocument object with the default values.
        /// </summary>
        public Ems26AssignmentDocument() : base() { }

        /// <summary>
        /// Creates a EmsAssignmentDocument object with the specified values.
        /// </summary>
        /// <param name="documentFileName">The file name of the source EMS document on disk.</param>
        /// <param name="documentModifiedDate">The modified date of the source file on disk.</param>
        public Ems26AssignmentDocument(String documentFileName, DateTime documentModifiedDate)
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
        /// Gets a list of all subtotal lines in the subtotal records section of an EMS document.
        /// </summary>
        public List<Ems26SubTotal> SubTotals { get { return _subTotals; } }
        /// <summary>
        /// Gets the Totals section of the subtotal line records section in an EMS document.
        /// </summary>
        public Ems26Total Total { get { return _total; } }
        /// <summary>
        /// Gets the The Vehicle section of the vehicle records section in an EMS document.
        /// </summary>
        public Ems26Vehicle Vehicle { get { return _vehicle; } }
        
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
        /// Returns the Vehicle Vin if set; else null.
        /// </summary>
        /// <returns></returns>
        protected override string getVehicleVin() { if (_vehicle != null) return _vehicle.VIN; else return null; }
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
        /// Generates an Ems26AssignmentDocument from the specified Xml.
        /// </summary>
        /// <param name="xmlReader">The Xml Reader object.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The two file metadata elements must come first and in this order, matching the order
            // WriteXml emits them; the reader is positioned on the documentFileName element when
            // this runs.
            this.DocumentFileName = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElement(xmlReader, "documentFileName");
            this.DocumentModifiedDateTime = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsDateTime(xmlReader, "documentModifiedDateTime");

            // Loops until the reader climbs back to the root element's depth, so each case must
            // leave the reader on the next sibling section or on the closing root tag, or the loop
            // will not end.
            while (xmlReader.Depth > 0)
            {
                // Section names are matched case-insensitively here, but the row checks inside the
                // cases compare "row" exactly, so row elements must be lowercase.
                switch (xmlReader.Name.ToLower())
                {
                    // A fresh envelope replaces the default one, so any envelope values set before
                    // reading are discarded when an env section is present.
                    case "env": xmlReader.ReadStartElement(); _envelope = new Ems26Envelope(); _envelope.ReadXml(xmlReader); xmlReader.ReadEndElement(); break;
                    case "ad1": xmlReader.ReadStartElement(); _adminOne = new Ems26AdministrationOne(); _adminOne.ReadXml(xmlReader); xmlReader.ReadEndElement(); break;
                    case "ad2": xmlReader.ReadStartElement(); _adminTwo = new Ems26AdministrationTwo(); _adminTwo.ReadXml(xmlReader); xmlReader.ReadEndElement(); break;
                    // The subtotal list is appended to, not cleared, so reading into an instance
                    // that already holds subtotals keeps the old rows ahead of the new ones. Each
                    // row's ReadXml must consume its whole row element, or this loop never
                    // advances.
                    case "stl": { if (xmlReader.IsEmptyElement) { xmlReader.Read(); break; } xmlReader.ReadStartElement(); while (xmlReader.Name == "row") { Ems26SubTotal subTotal = new Ems26SubTotal(); subTotal.ReadXml(xmlReader); _subTotals.Add(subTotal); }; xmlReader.ReadEndElement(); break; }
                    case "ttl": xmlReader.ReadStartElement(); _total = new Ems26Total(); _total.ReadXml(xmlReader); xmlReader.ReadEndElement(); break;
                    case "veh": xmlReader.ReadStartElement(); _vehicle = new Ems26Vehicle(); _vehicle.ReadXml(xmlReader); xmlReader.ReadEndElement(); break;
                    // Unknown sections are skipped whole, so extra elements are tolerated in any
                    // position between the known sections.
                    default: xmlReader.ReadOuterXml(); break;
                }
            }
        }

        /// <summary>
        /// Generates the Xml for the Ems Assignment Document.
        /// </summary>
        /// <param name="xmlWriter">The Xml Writer object.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // WriteXml emits sections in a fixed order that ReadXml accepts in any order; only the
            // two metadata elements must stay first.
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "documentFileName", this.DocumentFileName);
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "documentModifiedDateTime", this.DocumentModifiedDateTime);

            xmlWriter.WriteStartElement("env");
            _envelope.WriteXml(xmlWriter);
            xmlWriter.WriteEndElement();

            // Administration, total and vehicle sections are written only when present.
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

            // An empty subtotal list still writes an empty stl element.
            xmlWriter.WriteStartElement("stl");
            for (int i = 0; i < _subTotals.Count; i++)
                _subTotals[i].WriteXml(xmlWriter);
            xmlWriter.WriteEndElement();

            if (_total != null)
            {
                xmlWriter.WriteStartElement("ttl");
                _total.WriteXml(xmlWriter);
                xmlWriter.WriteEndElement();
            }

            if (_vehicle != null)
            {
                xmlWriter.WriteStartElement("veh");
                _vehicle.WriteXml(xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }
    }
}
