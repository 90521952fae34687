/*
 * Obsolete vehicle-type code entry that adds a byte ClassificationID to the code data handled by
 * CodeMapBase. Both ReadXml and WriteXml put classificationID before the base elements, so the two
 * must keep that order. The vehicleType root is exposed statically and through the xmlTagRoot
 * override.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [Obsolete]
    public class VehicleType09 : CodeMapBase
    {
        public Byte ClassificationID { get; set; }

        protected override string xmlTagRoot
        {
            get { return XmlTagRoot; }
        }

        public static String XmlTagRoot
        {
            get { return "vehicleType"; }
        }

        /// <summary>
        /// Inheriting ListConvertableBase.XmlTag makes the base tag names available next to
        /// ClassificationID.
        /// </summary>
        private class XmlTag : ListConvertableBase.XmlTag
        {
            public const String Root = "vehicleType";
            public const String ClassificationID = "classificationID";
        }

        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            ClassificationID = XmlUtility.ReadRequiredElementAsByte(xmlReader, XmlTag.ClassificationID);
            base.ReadXml(xmlReader, versionNumber);
        }

        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, VehicleType09.XmlTag.ClassificationID, ClassificationID);
            base.WriteXml(xmlWriter, versionNumber);
        }
    }
}
