/*
 * Holds an unversioned request identifying an invoice and a repair order, with an optional repair
 * facility ID and carrier code, and converts it to and from XML. The two IDs are required elements
 * and the other two are optional. ReadXml and WriteXml both handle the elements in the order
 * invoice ID, repair order ID, facility ID, carrier code.
 */
using System.Xml;

using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1430Request : XmlConvertableBase
    {
        #region Fields

        #endregion //Fields

        #region Properties
        public long InvoiceID{ get; private set; }

        public long RepairOrderID { get; private set; }

        public int? RepairFacilityID { get; private set; }

        public string CarrierCode { get; private set; }

        #endregion //Properties

        #region Constructors

        public MT1430Request() { }

        /// <summary>
        /// Leaves RepairFacilityID and CarrierCode null; WriteXml passes both to the
        /// optional-element helpers.
        /// </summary>
        public MT1430Request(long invoiceID, long repairOrderID)
        {
            InvoiceID = invoiceID;
            RepairOrderID = repairOrderID;
        }

        /// <summary>
        /// The int facility ID goes into the nullable property, so a request built here always
        /// carries a facility ID.
        /// </summary>
        public MT1430Request(long invoiceID, long repairOrderID, int repairFacilityID, string carrierCode)
        {
            InvoiceID = invoiceID;
            RepairOrderID = repairOrderID;
            RepairFacilityID = repairFacilityID;
            CarrierCode = carrierCode;
        }

        #endregion //Constructors

        #region Xml Methods

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        /// <summary>
        /// Reads the four elements in the order WriteXml writes them. The optional reads fill the
        /// nullable facility ID and the carrier code string.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            InvoiceID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.InvoiceID);
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            CarrierCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CarrierCode);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InvoiceID, InvoiceID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CarrierCode, CarrierCode);
        }
        #endregion

        private sealed class XmlTag
        {
            public const string Root = "mt1430Request";
            public const string InvoiceID = "invoiceID";
            public const string RepairOrderID = "repairOrderID";
            public const string RepairFacilityID = "repairFacilityID";
            public const string CarrierCode = "carrierCode";
        }
    }
}
