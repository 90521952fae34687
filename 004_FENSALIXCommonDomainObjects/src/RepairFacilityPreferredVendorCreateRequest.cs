/*
 * Bundles a list of RepairFacilityPreferredVendorDetail items with an overwrite flag and converts
 * both to and from XML. The collection element comes first and the required overWriteExistingData
 * element follows it.
 */
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Repair Facility Preferred Vendor Attributes
    /// </summary>
    public sealed class RepairFacilityPreferredVendorCreateRequest : XmlConvertableBase
    {
        /// <summary>
        /// The parameterless constructor creates this list, and ReadXml fills it in place rather
        /// than replacing it.
        /// </summary>
        private readonly List<RepairFacilityPreferredVendorDetail> _vendorDetails;
        private bool _overwriteExistingData;

        #region Constructors

        public RepairFacilityPreferredVendorCreateRequest()
        {
            _vendorDetails = new List<RepairFacilityPreferredVendorDetail>();
        }
        public RepairFacilityPreferredVendorCreateRequest(List<RepairFacilityPreferredVendorDetail> vendorDetails, bool overwriteExistingData)
        {
            // Keeps the caller's list reference itself, so the caller's later changes to that list
            // show here.
            _vendorDetails = vendorDetails;
            _overwriteExistingData = overwriteExistingData;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the live list, so callers can add or remove details before the request is
        /// written.
        /// </summary>
        public List<RepairFacilityPreferredVendorDetail> VendorDetails
        {
            get { return _vendorDetails; }
        }

        public bool OverwriteExistingData
        {
            get { return _overwriteExistingData; }
        }

        #endregion

        #region Base Class Overrides

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // Must come before the flag read because XmlReader moves forward only and the
            // collection element precedes the flag.
            CollectionXmlConverter.ReadFullXml(xmlReader, _vendorDetails);
            _overwriteExistingData = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.OverWriteExistingData);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            CollectionXmlConverter.WriteFullXml(xmlWriter, _vendorDetails);
            // A flag value of false is still written, since ReadXml requires the element.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OverWriteExistingData, _overwriteExistingData);
        }

        #endregion

        #region XML Tags

        private static class XmlTag
        {
            public const string Root = "repairFacilityPreferredVendorCreateRequest";
            public const string OverWriteExistingData = "overWriteExistingData";
        }

        #endregion
    }
}
