/*
 * Records which motor data item a repair method is tied to: an optional item type plus optional
 * group, subgroup and part IDs, each a nullable Int16. RepairMethodData.AssignMotorData fills it,
 * and RepairMethodData nests it as its last XML element. Every element is optional both when
 * reading and when writing, so any of the four values can be null.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class RepairMethodMotorData : XmlVersionConvertableBase
    {
        #region Constants
        #region XmlTag internal class
        internal static class XmlTag
        {
            public const string Root = "repairMethodMotorData";
            public const string MotorItemType = "motorItemType";
            public const string MotorGroupID = "motorGroupID";
            public const string MotorSubGroupID = "motorSubGroupID";
            public const string MotorPartID = "motorPartID";
        }
        #endregion
        #endregion

        #region Public Properties
        public MotorDataItemType? MotorItemType { get; set; }
        public Int16? MotorGroupID { get; set; }
        public Int16? MotorSubGroupID { get; set; }
        public Int16? MotorPartID { get; set; }
        #endregion

        #region Constructor(s)
        public RepairMethodMotorData()
        {
        }
        #endregion

        #region XmlConvertableBase Methods
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            // Reads the four values in the order WriteXml writes them: type, group, subgroup,
            // part.
            MotorItemType = xmlReader.ReadOptionalElementAsEnumName<MotorDataItemType>(XmlTag.MotorItemType);
            MotorGroupID = xmlReader.ReadOptionalElementAsInt16(XmlTag.MotorGroupID);
            MotorSubGroupID = xmlReader.ReadOptionalElementAsInt16(XmlTag.MotorSubGroupID);
            MotorPartID = xmlReader.ReadOptionalElementAsInt16(XmlTag.MotorPartID);
        }

        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            // Casting the nullable enum to Enum boxes it, so a null MotorItemType reaches
            // WriteOptionalElement as a null reference, while a set value is passed as the boxed
            // enum.
            xmlWriter.WriteOptionalElement(XmlTag.MotorItemType, (Enum)MotorItemType);
            xmlWriter.WriteOptionalElement(XmlTag.MotorGroupID, MotorGroupID);
            xmlWriter.WriteOptionalElement(XmlTag.MotorSubGroupID, MotorSubGroupID);
            xmlWriter.WriteOptionalElement(XmlTag.MotorPartID, MotorPartID);
        }
        #endregion
    }
}
