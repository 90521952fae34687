/*
 * Identifies a master vendor and a repair facility and converts the pair to and from unversioned
 * XML under the mt9541Request root. The vendor comes first on both read and write.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects {
    public class MT9541Request : XmlConvertableBase {
        #region XML

        private static class XmlTag {
            public const String Root = "mt9541Request";
            public const String MasterVendorID = "masterVendorID";
            public const String RepairFacilityID = "repairFacilityID";
        }

        /// <summary>
        /// Setters are private, so values come only from the two-argument constructor or from
        /// ReadXml. The parameterless constructor leaves both at zero until a read.
        /// </summary>
        public Int32 MasterVendorID {
            get; private set;
        }
        public Int32 RepairFacilityID {
            get; private set;
        }

        public MT9541Request() { }
        public MT9541Request(
            Int32 masterVendorID,
            Int32 repairFacilityID)
        {
            MasterVendorID = masterVendorID;
            RepairFacilityID = repairFacilityID;
        }

        public override string XmlTagRoot {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader) {
            MasterVendorID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.MasterVendorID);
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
        }

        public override void WriteXml(XmlWriter xmlWriter) {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.MasterVendorID, MasterVendorID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
        }
        #endregion
    }
}
