/*
 * Holds search filters for vendor contacts: an optional repair facility ID, a trimmed vendor name,
 * a phone number and an address. These filters are converted to and from XML in one fixed element
 * order, with the address written and read last by its own full-XML methods.
 */
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

using XT = FENSALIX.Common.DomainObjects.VendorContactSearchCriteria.XmlTag;

namespace FENSALIX.Common.DomainObjects
{
    public class VendorContactSearchCriteria : XmlConvertableBase
    {
        public VendorContactSearchCriteria()
        {
            // Address is a readonly field created here, so ReadXml fills this same instance in
            // place and it is never null.
            Address = new ContactAddress();
        }

        #region Properties

        public int? RepairFacilityID { get; set; }

        string _vendorName;
        public string VendorName
        {
            get { return _vendorName; }
            // Every assignment, including the one made in ReadXml, passes through
            // StringUtility.GetTrimmedString, so the stored name is the trimmed result.
            set { _vendorName = StringUtility.GetTrimmedString(value); }
        }

        public string PhoneNumber { get; set; }

        public readonly ContactAddress Address;

        #endregion


        #region XML Methods

        public override string XmlTagRoot
        {
            get { return XT.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            this.RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XT.RepairFacilityID);
            this.VendorName = XmlUtility.ReadOptionalElement(xmlReader, XT.VendorName);
            this.PhoneNumber = XmlUtility.ReadOptionalElement(xmlReader, XT.PhoneNumber);
            // The address is read last, matching its position in WriteXml; moving it on only one
            // side breaks the element order.
            this.Address.ReadFullXml(xmlReader);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XT.RepairFacilityID, this.RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.VendorName, this.VendorName);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.PhoneNumber, this.PhoneNumber);
            this.Address.WriteFullXml(xmlWriter);
        }

        #endregion


        #region XmlTag Subclass

        internal static class XmlTag
        {
            public const string Root = "vendorContactSearchCriteria";

            public const string RepairFacilityID = "repairFacilityID";
            public const string VendorName = "vendorName";
            public const string PhoneNumber = "phoneNumber";
        }

        #endregion
    }
}
