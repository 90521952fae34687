/*
 * Carries a repair facility ID, a dealer management type and a list of dealer management entries,
 * converting them to and from unversioned XML under the mt9498Request root. Unlike the mt9497
 * request with the same two fields, the ID comes before the type here. Both methods keep that
 * order, then handle the list last.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System;
using System.Collections.Generic;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class MT9498Request : XmlConvertableBase
    {
        private sealed class XmlTag
        {
            public const String Root = "mt9498Request";
            public const String RepairFacilityID = "repairFacilityID";
            public const String DealerManagementType = "dealerManagementType";
            public const String DealerManagementData = "dealerManagementData";
        }

        /// <summary>
        /// A readonly list created empty. Callers add to it, and ReadXml passes this same instance
        /// to the collection converter.
        /// </summary>
        public readonly List<DealerManagement> DealerManagementData = new List<DealerManagement>();

        public Int32 RepairFacilityID { get; set; }

        public DealerManagementType DealerManagementType { get; set; }

        #region XML

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            DealerManagementType = XmlUtility.ReadRequiredElementAsEnumName<DealerManagementType>(xmlReader, XmlTag.DealerManagementType);
            CollectionXmlConverter.ReadFullXml(xmlReader, DealerManagementData, XmlTag.DealerManagementData);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DealerManagementType, DealerManagementType);
            CollectionXmlConverter.WriteFullXml(xmlWriter, DealerManagementData, XmlTag.DealerManagementData);
        }

        #endregion

    }
}
