/*
 * Holds three nullable external IDs, for optional OEM, reconditioned and aftermarket suppliers,
 * and converts them to and from XML. ReadXml and WriteXml handle the same three optional elements
 * in the same order, named by the nested XmlTag constants. The static XmlRootTag gives the root
 * element name without an instance.
 */
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

using XT = FENSALIX.Common.DomainObjects.VendorExternalSupplierInformation.XmlTag;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class VendorExternalSupplierInformation : XmlConvertableBase, IVendorExternalSupplierInformation
    {
         #region Properties

        public int? OptionalOemSupplierExternalID { get; set; }

        public int? ReconditionedSupplierExternalID { get; set; }

        public int? AftermarketSupplierExternalID { get; set; }
        #endregion

        #region XmlConvertableBase Implementation
        public static string XmlRootTag
        {
            get { return XT.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlRootTag; }
        }

        /// <summary>
        /// Reads the three optional elements in the fixed order optional OEM, reconditioned,
        /// aftermarket, the same order WriteXml uses.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            OptionalOemSupplierExternalID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XT.OptionalOemSupplierExternalID);
            ReconditionedSupplierExternalID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XT.ReconditionedSupplierExternalID);
            AftermarketSupplierExternalID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XT.AftermarketSupplierExternalID);
        }

        /// <summary>
        /// Writes each ID with the optional-element helper, so null IDs are passed through to that
        /// helper rather than replaced.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XT.OptionalOemSupplierExternalID, OptionalOemSupplierExternalID);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.ReconditionedSupplierExternalID, ReconditionedSupplierExternalID);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.AftermarketSupplierExternalID, AftermarketSupplierExternalID);
        }
        #endregion

         #region XmlTag Subclass

        /// <summary>
        /// Element names used by both ReadXml and WriteXml through the XT alias.
        /// </summary>
        internal static class XmlTag
        {
            public const string Root = "vendorExternalSupplierInformation";

            public const string OptionalOemSupplierExternalID = "optionalOemSupplierExternalID";
            public const string ReconditionedSupplierExternalID = "reconditionedSupplierExternalID";
            public const string AftermarketSupplierExternalID = "aftermarketSupplierExternalID";
        }

        #endregion
    }
}
