/*
 * Holds the IDs that tie a repair facility to a vendor, a part account and a vehicle make code,
 * and converts them to and from XML under a repairFacilityPreferredVendorDetail root. All four
 * elements are required on both read and write, in the order facility, vendor, part account, make
 * code. The values have no setters, so they change only through ReadXml.
 */
using System.Xml;
using FENSALIX.Framework.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Repair Facility Preferred Vendor Id Detail
    /// </summary>
    public class RepairFacilityPreferredVendorDetail : XmlConvertableBase
    {
        private int _repairFacilityID;
        /// <summary>
        /// The vendor ID is 64-bit while the other IDs are 32-bit, so it is read with the Int64
        /// helper.
        /// </summary>
        private long _vendorID;
        private int _partAccountID;
        private string _vehicleMakeCode;

        #region Constructors

        /// <summary>
        /// Used before ReadXml. Until ReadXml runs, the IDs are 0 and the make code is null.
        /// </summary>
        public RepairFacilityPreferredVendorDetail()
        {

        }

        /// <summary>
        /// Stores the values without checks, so a null or empty make code is accepted here.
        /// </summary>
        public RepairFacilityPreferredVendorDetail(int repairFacilityID, long vendorID, int partAccountID,
                                                   string vehicleMakeCode)
        {
            _repairFacilityID = repairFacilityID;
            _vendorID = vendorID;
            _partAccountID = partAccountID;
            _vehicleMakeCode = vehicleMakeCode;
        }

        #endregion

        #region Public Properties

        public int RepairFacilityID
        {
            get { return _repairFacilityID; }
        }

        public long VendorID
        {
            get { return _vendorID; }
        }

        public int PartAccountID
        {
            get { return _partAccountID; }
        }

        public string VehicleMakeCode
        {
            get { return _vehicleMakeCode; }
        }

        #endregion

        #region Base Class Overrides

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // Each read expects its element in sequence, so the order of these lines must match
            // WriteXml.
            _repairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            _vendorID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.VendorID);
            _partAccountID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.PartAccountID);
            // The make code is kept as a plain string with no conversion.
            _vehicleMakeCode = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.VehicleMakeCode);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, _repairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VendorID, _vendorID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartAccountID, _partAccountID);
            // Uses the same required writer as the numeric fields, so ReadXml finds all four
            // elements in the same order.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VehicleMakeCode, _vehicleMakeCode);
        }

        #endregion

        #region XML Tags

        private static class XmlTag
        {
            public const string Root = "repairFacilityPreferredVendorDetail";
            public const string RepairFacilityID = "repairFacilityID";
            public const string VendorID = "vendorID";
            public const string PartAccountID = "partAccountID";
            public const string VehicleMakeCode = "vehicleMakeCode";
        }

        #endregion
    }
}
