using System;
using System.Collections.Generic;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This class contains all information for an EMS version 2.6 Estimate File.
    /// </summary>
    public class Ems26EstimateDocument : EmsDocumentBase
    {
        /// <summary>
        /// Indicates the transaction type of the EMS document.
        /// </summary>
        public const String ElementTypeDescription = "Ems26Estimate";

        /// <summary>
        /// The Envelope section of the administration records section in an EMS document.
        /// </summary>
        private Ems26Envelope _envelope = new Ems26Envelope();
        /// <summary>
        /// The Administration One section of the adiminstration records section in an EMS document.
        /// </summary>        
        private Ems26AdministrationOne _adminOne;
        /// <summary>
        /// The Administration Two section of the adiminstration records section in an EMS document.
        /// </summary>
        private Ems26AdministrationTwo _adminTwo;
        /// <summary>
        /// A list of all line items in the line item records section of an EMS document.
        /// </summary>
        private List<Ems26LineItem> _lineItems = new List<Ems26LineItem>();
        /// <summary>
        /// A dictionary of aliases for lines. The key is Line Type and the value represents the set of records in the Labor Rates records section of an EMS document.
        /// </summary>
        private Dictionary<String, Ems26LaborProfile> _laborProfiles = new Dictionary<String, Ems26LaborProfile>();
        /// <summary>
        /// A dictionary of aliases for material. The key is Material Type and the value represents the set of records in the Materials Rate records section of an EMS document.
        /// </summary>
        private Dictionary<String, Ems26MaterialProfile> _materialProfiles = new Dictionary<String, Ems26MaterialProfile>();
        /// <summary>
        /// A list of aliases for parts sencompassing the set of records in the Parts Profile records section of an EMS document.
        /// </summary>
        private List<Ems26PartProfile> _partProfiles = new List<Ems26PartProfile>();
        /// <summary>
        /// The Other Profiles section of the Other Profiles records section in an EMS document.
        /// </summary>
        private Ems26OtherProfile _otherProfile;
        /// <summary>
        /// The Estimate ID and Tax Q&A section of the Estimate ID and Tax Q&A records section in an EMS document.
        /// </summary>
        private Ems26IdAndTaxInfo _idAndTaxInfo;
        /// <summary>
        /// The Tax Profile section containing summary tax results by profile, displayed as a table in a printed estimate of an EMS document.
        /// </summary>
        private Ems26TaxProfile _taxProfile;
        /// <summary>
        /// A list of all subtotal lines in the subtotal records section of an EMS document.
        /// </summary>
        private List<Ems26SubTotal> _subTotals = new List<Ems26SubTotal>();
        /// <summary>
        /// The Totals section of the subtotal line records section in an EMS document.
        /// </summary>
        private Ems26Total _total;
        /// <summary>
        /// The Vehicle section of the vehicle records section in an EMS document.
        /// </summary>
        private Ems26Vehicle _vehicle;
        /// <summary>
        /// A list of all Non Oem Suppliers in the Non Oem Supplier records section of an EMS document.
        /// </summary>
        private List<Ems26NonOemSupplier> _nonOemSuppliers = new List<Ems26NonOemSupplier>();

        /// <summary>
        /// Creates a EmsEstimateDocument object with the default values.
        /// </summary>
        public Ems26EstimateDocument() : base() { }

        /// <summary>
        /// Creates a EmsEstimateDocument object with the specified values.
        /// </summary>
        /// <param name="documentFileName">The file name of the source EMS document on disk.</param>
        /// <param name="documentModifiedDate">The modified date of the source file on disk.</param>
        public Ems26EstimateDocument(String documentFileName, DateTime documentModifiedDate)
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
        /// Gets a list of all line items in the line item records section of an EMS document.
        /// </summary>
        public List<Ems26LineItem> LineItems { get { return _lineItems; } }
        /// <summary>
        /// Gets a dictionary of aliases for lines. The key is Line Type and the value represents the set of records in the Labor Rates records section of an EMS document.
        /// </summary>
        public Dictionary<String, Ems26LaborProfile> LaborProfiles { get { return _laborProfiles; } }
        /// <summary>
        /// Gets a dictionary of aliases for material. The key is Material Type and the value represents the set of records in the Materials Rate records section of an EMS document.
        /// </summary>
        public Dictionary<String, Ems26MaterialProfile> MaterialProfiles { get { return _materialProfiles; } }
        /// <summary>
        /// Gets a list of aliases for parts sencompassing the set of records in the Parts Profile records section of an EMS document.
        /// </summary>
        public List<Ems26PartProfile> PartProfiles { get { return _partProfiles; } }
        /// <summary>
        /// Gets the Other Profiles section of the Other Profiles records section in an EMS document.
        /// </summary>
        public Ems26OtherProfile OtherProfile { get { return _otherProfile; } }
        /// <summary>
        /// Gets the Estimate ID And Tax Q&A section of the Estimate Id and Tax Q&A records section in an EMS document.
        /// </summary>
        public Ems26IdAndTaxInfo IdAndTaxInfo { get { return _idAndTaxInfo; } }
        /// <summary>
        /// Gets the Tax Profile section containing summary tax results by profile, displayed as a table in a printed estimate of an EMS document.
        /// </summary>
        public Ems26TaxProfile TaxProfile { get { return _taxProfile; } }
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
        /// Gets a list of all Non Oem Suppliers in the Non Oem Supplier records section of an EMS document.
        /// </summary>
        public List<Ems26NonOemSupplier> NonOemSuppliers { get { return _nonOemSuppliers; } }      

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
        /// Generates an Ems26EstimateDocument from the specified Xml.
        /// </summary>
        /// <param name="xmlReader">The Xml Reader object.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The two file metadata elements must come first and in this order, matching the order
            // WriteXml emits them.
            this.DocumentFileName = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElement(xmlReader, "documentFileName");
            this.DocumentModifiedDateTime = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsDateTime(xmlReader, "documentModifiedDateTime");

            // Each case must leave the reader on the next sibling section or on the closing root
            // tag; a case that does not advance leaves this loop running forever.
            while (xmlReader.Depth > 0)
            {
                switch (xmlReader.Name.ToLower())
                {
                    case "env": xmlReader.ReadStartElement(); _envelope = new Ems26Envelope(); _envelope.ReadXml(xmlReader); xmlReader.ReadEndElement(); break;
                    case "ad1": xmlReader.ReadStartElement(); _adminOne = new Ems26AdministrationOne(); _adminOne.ReadXml(xmlReader); xmlReader.ReadEndElement(); break;
                    case "ad2": xmlReader.ReadStartElement(); _adminTwo = new Ems26AdministrationTwo(); _adminTwo.ReadXml(xmlReader); xmlReader.ReadEndElement(); break;
                    // A self-closing lin section is stepped past with Read. Otherwise its end tag is
                    // read after the rows, also when it holds no rows. This holds for every section
                    // that uses the same row check.
                    case "lin": { if (xmlReader.IsEmptyElement) { xmlReader.Read(); break; } xmlReader.ReadStartElement(); if (xmlReader.Name == "row") { while (xmlReader.Name == "row") { Ems26LineItem lineItem = new Ems26LineItem(); lineItem.ReadXml(xmlReader); _lineItems.Add(lineItem); }; } xmlReader.ReadEndElement(); break; }
                    // Adding a second labor profile with a Type that is already present throws an
                    // ArgumentException, because Dictionary.Add rejects duplicate keys.
                    case "pfl": { if (xmlReader.IsEmptyElement) { xmlReader.Read(); break; } xmlReader.ReadStartElement(); if (xmlReader.Name == "row") { while (xmlReader.Name == "row") { Ems26LaborProfile laborProfile = new Ems26LaborProfile(); laborProfile.ReadXml(xmlReader); _laborProfiles.Add(laborProfile.Type, laborProfile); }; } xmlReader.ReadEndElement(); break; }
                    // Duplicate material Types throw an ArgumentException in the same way.
                    case "pfm": { if (xmlReader.IsEmptyElement) { xmlReader.Read(); break; } xmlReader.ReadStartElement(); if (xmlReader.Name == "row") { while (xmlReader.Name == "row") { Ems26MaterialProfile materialProfile = new Ems26MaterialProfile(); materialProfile.ReadXml(xmlReader); _materialProfiles.Add(materialProfile.Type, materialProfile); }; } xmlReader.ReadEndElement(); break; }
                    case "pfp": { if (xmlReader.IsEmptyElement) { xmlReader.Read(); break; } xmlReader.ReadStartElement(); if (xmlReader.Name == "row") { while (xmlReader.Name == "row") { Ems26PartProfile partProfile = new Ems26PartProfile(); partProfile.ReadXml(xmlReader); _partProfiles.Add(partProfile); }; } xmlReader.ReadEndElement(); break; }
                    // The Other profile section holds at most one row. That row's ReadXml must
                    // consume the row element so that ReadEndElement lands on the pfo end tag.
                    case "pfo": if (xmlReader.IsEmptyElement) { xmlReader.Read(); break; } xmlReader.ReadStartElement();if (xmlReader.Name == "row") { _otherProfile = new Ems26OtherProfile(); _otherProfile.ReadXml(xmlReader); }; xmlReader.ReadEndElement(); break;
                    // A self-closing pfh element is skipped with Read, which leaves IdAndTaxInfo
                    // null. ReadStartElement is used only when the element has content.
                    case "pfh": { if (xmlReader.IsEmptyElement) xmlReader.Read(); else { xmlReader.ReadStartElement(); _idAndTaxInfo = new Ems26IdAndTaxInfo(); _idAndTaxInfo.ReadXml(xmlReader); xmlReader.ReadEndElement(); }; break; }
                    // The tax profile section takes the same single-row form as pfo, and
                    // TaxProfile stays null when the section has no row.
                    case "pft": if (xmlReader.IsEmptyElement) { xmlReader.Read(); break; } xmlReader.ReadStartElement(); if (xmlReader.Name == "row") { _taxProfile = new Ems26TaxProfile(); _taxProfile.ReadXml(xmlReader); }; xmlReader.ReadEndElement(); break;
                    case "stl": { if (xmlReader.IsEmptyElement) { xmlReader.Read(); break; } xmlReader.ReadStartElement(); while (xmlReader.Name == "row") { Ems26SubTotal subTotal = new Ems26SubTotal();subTotal.ReadXml(xmlReader);_subTotals.Add(subTotal); }; xmlReader.ReadEndElement(); break; }
                    // An empty ttl element leaves Total null.
                    case "ttl": { if (xmlReader.IsEmptyElement) xmlReader.Read(); else { xmlReader.ReadStartElement(); _total = new Ems26Total(); _total.ReadXml(xmlReader); xmlReader.ReadEndElement(); }; break; }
                    case "veh": xmlReader.ReadStartElement(); _vehicle = new Ems26Vehicle(); _vehicle.ReadXml(xmlReader); xmlReader.ReadEndElement(); break;
                    // Non-OEM suppliers are appended in document order, and an empty ven section
                    // follows the same empty-row path as lin.
                    case "ven": { if (xmlReader.IsEmptyElement) { xmlReader.Read(); break; } xmlReader.ReadStartElement(); if (xmlReader.Name == "row") { while (xmlReader.Name == "row") { Ems26NonOemSupplier nonOemSupplier = new Ems26NonOemSupplier();nonOemSupplier.ReadXml(xmlReader);_nonOemSuppliers.Add(nonOemSupplier); }; } xmlReader.ReadEndElement(); break; }
                    // Unknown sections are skipped whole, including their children.
                    default: xmlReader.ReadOuterXml(); break;
                }
            }
        }

        /// <summary>
        /// Generates the Xml for the Ems Estimate Document.
        /// </summary>
        /// <param name="xmlWriter">The Xml Writer object.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Sections are written in a fixed order, and ReadXml accepts them in any order.
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "documentFileName", this.DocumentFileName);
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "documentModifiedDateTime", this.DocumentModifiedDateTime);

            xmlWriter.WriteStartElement("env");
            _envelope.WriteXml(xmlWriter);
            xmlWriter.WriteEndElement();

            // AdminOne, AdminTwo and Vehicle are written only when present.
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

            xmlWriter.WriteStartElement("lin");
            for (int i = 0; i < _lineItems.Count; i++)
                _lineItems[i].WriteXml(xmlWriter);
            xmlWriter.WriteEndElement();

            // Profiles are written in dictionary enumeration order. For a Dictionary this is
            // insertion order only while no entries have been removed, so the output order can
            // differ from the input order.
            xmlWriter.WriteStartElement("pfl");
            foreach (String key in _laborProfiles.Keys)
                _laborProfiles[key].WriteXml(xmlWriter);
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("pfm");
            foreach (String key in _materialProfiles.Keys)
                _materialProfiles[key].WriteXml(xmlWriter);
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("pfp");
            for (int i = 0; i < _partProfiles.Count; i++)
                _partProfiles[i].WriteXml(xmlWriter);
            xmlWriter.WriteEndElement();

            // Optional single-record sections are still written as empty elements when null,
            // which ReadXml reads back as null.
            xmlWriter.WriteStartElement("pfo");
            if (_otherProfile != null) _otherProfile.WriteXml(xmlWriter);
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("pfh");
            if (_idAndTaxInfo != null) _idAndTaxInfo.WriteXml(xmlWriter);
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("pft");
            if (_taxProfile != null) _taxProfile.WriteXml(xmlWriter);
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("stl");
            for (int i = 0; i < _subTotals.Count; i++)
                _subTotals[i].WriteXml(xmlWriter);
            xmlWriter.WriteEndElement();

            // An empty ttl is written when there is no total, which ReadXml reads back as null.
            xmlWriter.WriteStartElement("ttl");
            if (_total != null) _total.WriteXml(xmlWriter);
            xmlWriter.WriteEndElement();

            if (_vehicle != null)
            {
                xmlWriter.WriteStartElement("veh");
                _vehicle.WriteXml(xmlWriter);
                xmlWriter.WriteEndElement();
            }

            xmlWriter.WriteStartElement("ven");
            for (int i = 0; i < _nonOemSuppliers.Count; i++)
                _nonOemSuppliers[i].WriteXml(xmlWriter);
            xmlWriter.WriteEndElement();
        }
    }
}
