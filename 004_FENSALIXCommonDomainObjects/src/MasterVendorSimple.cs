/*
 * Pairs a 64-bit vendor ID with a master vendor name and serializes them through
 * XmlVersionConvertableBase. ReadXml and WriteXml handle vendorID and then masterVendorName: the
 * ID through the required helpers and the name through the optional ones. Unlike MasterVendor, no
 * base XML content is read or written.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;
namespace FENSALIX.Common.DomainObjects
{
    public sealed class MasterVendorSimple : XmlVersionConvertableBase
    {
        #region "Properties"
        public MasterVendorSimple() : base()
        {
        }

        /// <summary>
        /// Chains to the parameterless constructor so base initialization runs before the two
        /// values are assigned.
        /// </summary>
        public MasterVendorSimple(long vendorID, string masterVendorName) : this()
        {
            VendorID = vendorID;
            MasterVendorName = masterVendorName;
        }

        public long VendorID { get; set; }
        public string MasterVendorName { get; set; }
        #endregion properties

        #region "xml"
        private static class XmlTag
        {
            public const String Root = "masterVendorSimple";
            public const String VendorID = "vendorID";
            public const String MasterVendorName = "masterVendorName";
        }

        /// <summary>
        /// Returns a literal equal to XmlTag.Root, so the two must change together.
        /// </summary>
        public override string XmlTagRoot { get { return "masterVendorSimple"; } }

        /// <summary>
        /// Reads the ID as Int64 to match the long property; an Int32 reader would not match the
        /// long property.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            VendorID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, MasterVendorSimple.XmlTag.VendorID);
            MasterVendorName = XmlUtility.ReadOptionalElement(xmlReader, MasterVendorSimple.XmlTag.MasterVendorName);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, MasterVendorSimple.XmlTag.VendorID, VendorID);
            XmlUtility.WriteOptionalElement(xmlWriter, MasterVendorSimple.XmlTag.MasterVendorName, MasterVendorName);
        }
        #endregion xml
    }
}
