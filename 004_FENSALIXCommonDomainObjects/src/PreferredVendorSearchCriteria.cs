/*
 * Carries optional filters for a preferred-vendor search and round-trips them through XML as an
 * unversioned element. Each filter is held as a nullable int or a string. ReadXml and WriteXml
 * touch the four child elements in one fixed order: repairFacilityID, vehicleMakeCode,
 * partAccountID, vendorName.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class PreferredVendorSearchCriteria : XmlConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "preferredVendorSearchCriteria";
            public const string RepairFacilityID = "repairFacilityID";
            public const string VehicleMakeCode = "vehicleMakeCode";
            public const string PartAccountID = "partAccountID";
            public const string VendorName = "vendorName";
        }

        /// <summary>
        /// Nullable, so an unset ID stays distinct from zero; the setters store whatever they are
        /// given without checks.
        /// </summary>
        private int? _repairFacilityID;
        private string _vehicleMakeCode;
        private int? _partAccountID;
        private string _vendorName;

        public int? RepairFacilityID
        {
            get { return _repairFacilityID; }
            set { _repairFacilityID = value; }
        }

        public string VehicleMakeCode
        {
            get { return _vehicleMakeCode; }
            set { _vehicleMakeCode = value; }
        }

        public int? PartAccountID
        {
            get { return _partAccountID; }
            set { _partAccountID = value; }
        }

        public string VendorName
        {
            get {return _vendorName; }
            set { _vendorName = value; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads every element through the optional helpers without a version number, unlike
        /// PreferredVendor and Vendor, which derive from the versioned base. The read order must
        /// stay aligned with WriteXml because XmlReader only moves forward through the sibling
        /// elements.
        /// </summary>
        public override void  ReadXml(XmlReader xmlReader)
 	    {
            _repairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            _vehicleMakeCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMakeCode);
            _partAccountID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.PartAccountID);
            _vendorName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VendorName);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, _repairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMakeCode, _vehicleMakeCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PartAccountID, _partAccountID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VendorName, _vendorName);
        }
    }
}
