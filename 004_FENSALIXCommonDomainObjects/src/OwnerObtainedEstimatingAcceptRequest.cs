using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Request to accept an owner obtained estimate for one repair facility and carrier code.
    /// </summary>
    public sealed class OwnerObtainedEstimatingAcceptRequest : XmlConvertableBase
    {
        #region Private Static Fields

        private sealed class XmlTag
        {
            public const string Root = "ownerObtainedEstimatingAcceptRequest";
            public const string RepairFacilityID = "repairFacilityID";
            public const string CarrierCode = "carrierCode";
            public const string AlwaysAccept = "alwaysAccept";
        }

        #endregion

        #region Public Instance Properties

        public int RepairFacilityID { get; set; }

        public string CarrierCode { get; set; }

        public bool AlwaysAccept { get; set; }

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Used when reading from XML; ReadXml fills every property.
        /// </summary>
        public OwnerObtainedEstimatingAcceptRequest() {}

        /// <summary>
        /// AlwaysAccept is left false by this overload.
        /// </summary>
        public OwnerObtainedEstimatingAcceptRequest(int repairFacilityID, string carrierCode)
        {
            RepairFacilityID = repairFacilityID;
            CarrierCode = carrierCode;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="repairFacilityID">The facility ID of the repairer.</param>
        /// <param name="carrierCode">The carrier code of the insurance estimate.</param>
        /// <param name="alwaysAccept">
        /// False to limit processing of the newly accepted estimate to the repairer side (CIECA services).
        /// True to also perform insurance side processing (C3PO services). 
        /// </param>
        public OwnerObtainedEstimatingAcceptRequest(int repairFacilityID, string carrierCode, bool alwaysAccept) : this(repairFacilityID, carrierCode)
        {
            AlwaysAccept = alwaysAccept;
        }

        #endregion

        #region Interface IXmlConvertable Implementation

        /// <summary>
        /// This is the element containing xml that this class is capable of generating.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Read the XML
        /// </summary>
        /// <param name="xmlReader">A forward-only, read-only cursor over the XML data.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Read order must match WriteXml. All three elements are required, so XML written
            // without alwaysAccept cannot be read by this class.
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            CarrierCode = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CarrierCode);
            AlwaysAccept = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.AlwaysAccept);
        }

        /// <summary>
        /// Write the XML
        /// </summary>
        /// <param name="xmlWriter"> XML writer to write the node and its descendants to</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // CarrierCode is written as a required element, so it needs a value before writing.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CarrierCode, CarrierCode);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AlwaysAccept, AlwaysAccept);
        }

        #endregion
    }
}
