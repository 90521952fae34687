/*
 * Holds a vendor's settings for one repair facility and converts them to and from XML. The
 * settings are a vendor ID, an OEM flag, four supplier external IDs and a hidden flag. The
 * facility ID, vendor ID and IsHidden are required, while the OEM flag and the supplier IDs are
 * nullable and written as optional elements. ReadXml reads the eight elements in the order
 * WriteXml writes them. ID and the four Orig properties have no tags and are not touched by either
 * method, so their values are not carried through a write and a read.
 */
using FENSALIX.Framework;
using System.Xml;
using System.Xml.Serialization;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class RepairFacilityVendor : XmlVersionConvertableBase
    {
        #region |  Construction  |

        public RepairFacilityVendor() { }

        #endregion
        public int RepairFacilityID { get; set; }
        public long VendorID { get; set; }
        /// <summary>
        /// Nullable, so it has three states (true, false and not set), and a null value goes
        /// through the optional writer.
        /// </summary>
        public bool? IsOemVendor { get; set; }
        public int? AftermarketSupplierExternalID { get; set; }
        public int? ReconditionedSupplierExternalID { get; set; }
        public int? OptionalOemSupplierExternalID { get; set; }
        public int? RecycledSupplierExternalID { get; set; }
        /// <summary>
        /// Required and non-nullable, so it is always written, and it comes after the supplier IDs.
        /// </summary>
        public bool IsHidden { get; set; }
        public int? ID { get; set; }
        /// <summary>
        /// ReadXml leaves these four values as they were, and WriteXml does not emit them.
        /// </summary>
        public int? OrigAftermarketSupplierExtID { get; set; }
        public int? OrigReconditionedSupplierExtID { get; set; }
        public int? OrigOptionalOemSupplierExtID { get; set; }
        public int? OrigRecycledSupplierExtID { get; set; }
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        #region |  Overrides  |

        /// <summary>
        /// Each nullable property uses an optional reader and each non-nullable one a required
        /// reader; VendorID uses the Int64 reader to match its long type.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            VendorID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.VendorID );
            IsOemVendor = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsOemVendor);
            AftermarketSupplierExternalID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.AftermarketSupplierExternalID);
            ReconditionedSupplierExternalID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ReconditionedSupplierExternalID);
            OptionalOemSupplierExternalID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.OptionalOemSupplierExternalID);
            RecycledSupplierExternalID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RecycledSupplierExternalID);
            IsHidden = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsHidden);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VendorID, VendorID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsOemVendor, IsOemVendor);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AftermarketSupplierExternalID, AftermarketSupplierExternalID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ReconditionedSupplierExternalID, ReconditionedSupplierExternalID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OptionalOemSupplierExternalID, OptionalOemSupplierExternalID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RecycledSupplierExternalID, RecycledSupplierExternalID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsHidden, IsHidden);
        }


        #endregion

        #region |  XML Constants

        private static class XmlTag
        {
            public const string Root                            = @"repairFacilityVendor";
            public const string RepairFacilityID                = @"repairFacilityID";
            public const string VendorID                        = @"vendorID";
            public const string IsOemVendor                     = @"isOemVendor";
            public const string AftermarketSupplierExternalID   = @"aftermarketSupplierExternalID";
            public const string ReconditionedSupplierExternalID = @"reconditionedSupplierExternalID";
            /// <summary>
            /// The element name differs from the property name (no Oem). Both methods share this
            /// constant, so changing it changes the XML for reading and writing alike.
            /// </summary>
            public const string OptionalOemSupplierExternalID   = @"optionalSupplierExternalID";
            public const string RecycledSupplierExternalID      = @"recycledSupplierExternalID";
            public const string IsHidden                        = "isHidden";
        }

        #endregion
    }

}
