/*
 * Pairs a dealer management type with a repair facility ID and converts them to and from
 * unversioned XML under the mt9497Request root. The type comes first on both read and write.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class MT9497Request : XmlConvertableBase
    {
        private sealed class XmlTag
        {
            public const String Root = "mt9497Request";
            public const String DealerManagementType = "dealerManagementType";
            public const String RepairFacilityID = "repairFacilityID";
        }

        public DealerManagementType DealerManagementType { get; set; }

        public Int32 RepairFacilityID { get; set; }

        #region XML

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // The enum is read back by its name, so renaming a DealerManagementType member changes
            // which inputs parse.
            DealerManagementType = XmlUtility.ReadRequiredElementAsEnumName<DealerManagementType>(xmlReader, XmlTag.DealerManagementType);
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DealerManagementType, DealerManagementType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
        }

        #endregion

    }
}
