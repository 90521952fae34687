/*
 * Holds a repair facility ID, a payroll-location flag and an optional carrier ID, and converts
 * them to and from XML under a locationInformationRequest root. ReadXml and WriteXml handle the
 * same three elements in the same order, so a change to one must be mirrored in the other.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Location Information Service Request.
    /// </summary>
    public sealed class LocationInformationRequest : XmlConvertableBase
    {
        #region Constructors

        public LocationInformationRequest()
        {

        }

        /// <summary>
        /// Chains to the three-argument constructor with UsePayrollLocation set to false.
        /// </summary>
        public LocationInformationRequest(int repairFacilityID, int? carrierID)
            : this(repairFacilityID, false, carrierID)
        {

        }

        public LocationInformationRequest(int repairFacilityID, bool usePayrollLocation, int? carrierID)
        {
            RepairFacilityID = repairFacilityID;
            UsePayrollLocation = usePayrollLocation;
            CarrierID = carrierID;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Setters are private, so values come only from a constructor or from ReadXml.
        /// </summary>
        public int RepairFacilityID { get; private set; }

        public bool UsePayrollLocation { get; private set; }

        public int? CarrierID { get; private set; }

        #endregion

        #region Base Class Overrides

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            // A missing usePayrollLocation element reads as false. For example, XML holding only
            // repairFacilityID yields false here.
            UsePayrollLocation = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.UsePayrollLocation) ?? false ;
            CarrierID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.CarrierID);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            // Written as a required element even though ReadXml accepts its absence, so serialized
            // output carries the flag explicitly.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UsePayrollLocation, UsePayrollLocation);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CarrierID, CarrierID);
        }

        #endregion

        #region XML Tags

        private static class XmlTag
        {
            public const string Root = "locationInformationRequest";
            public const string RepairFacilityID = "repairFacilityID";
            public const string UsePayrollLocation = "usePayrollLocation";
            public const string CarrierID = "carrierID";
        }

        #endregion
    }
}
