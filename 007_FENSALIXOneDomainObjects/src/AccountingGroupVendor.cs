/*
 * Holds a vendor's ID, name and external accounting ID for an accounting group. It serializes them
 * in a fixed order and defines a sort order for lists of such vendors.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public class AccountingGroupVendor : XmlConvertableBase, IComparable<AccountingGroupVendor>
    {
        #region Fields

        private long _vendorID;
        private string _vendorName;
        private string _externalAccountingID;

        #endregion

        #region Properties

        public long VendorID
        {
            get { return _vendorID; }
            set { _vendorID = value; }
        }

        public string VendorName
        {
            get { return _vendorName; }
            set { _vendorName = value; }
        }

        public string ExternalAccountingID
        {
            get { return _externalAccountingID; }
            set { _externalAccountingID = value; }
        }

        #endregion

        #region Xml Tags

        private class XmlTag
        {
            public const string Root = "accountingGroupVendor";

            public const string VendorID = "vendorID";
            public const string VendorName = "vendorName";
            public const string ExternalAccountingID = "externalAccountingID";
        }

        #endregion

        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // VendorID is read as a 64-bit integer to match the long property, and the external
            // accounting ID is the only optional element in both directions.
            VendorID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.VendorID);
            VendorName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.VendorName);
            ExternalAccountingID = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ExternalAccountingID);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VendorID, VendorID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VendorName, VendorName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ExternalAccountingID, ExternalAccountingID);
        }

        #endregion

        #region IComparable<AccountingGroupVendor> Members

        /// <summary>
        /// Vendors without an external accounting ID sort ahead of those with one, and within each
        /// group they sort by VendorName using string.CompareTo. For example, if this vendor has an
        /// empty ID and other has one, the two sides differ and the method returns -1, placing this
        /// vendor first; if both or neither have one, the names decide. Null and empty IDs count
        /// the same. other and VendorName must be non-null or the call throws.
        /// </summary>
        public int CompareTo(AccountingGroupVendor other)
        {
            if (String.IsNullOrEmpty(other.ExternalAccountingID) != String.IsNullOrEmpty(ExternalAccountingID))
            {
                if (!String.IsNullOrEmpty(other.ExternalAccountingID))
                { return -1; }

                return 1;
            }

            return VendorName.CompareTo(other.VendorName);
        }

        #endregion
    }
}
