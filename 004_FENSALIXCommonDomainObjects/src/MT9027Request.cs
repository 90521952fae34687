/*
 * Names a source repair facility, a set of message template IDs and a set of target repair
 * facility IDs, and converts them to and from unversioned XML under the mt9027Request root.
 * WriteXml and ReadXml handle the three parts in the same fixed order, and all three are read
 * unconditionally.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Collections.Generic;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT9027Request : XmlConvertableBase
    {
        /// <summary>
        /// Both ID lists are readonly and start empty. ReadXml passes these instances to the
        /// collection converter rather than assigning new ones.
        /// </summary>
        public readonly List<Int32> MessageTemplateIDs = new List<Int32>();
        public readonly List<Int32> TargetRepairFacilityIDs = new List<Int32>();

        #region Properties

        public Int32 SourceRepairFacilityID { get; set; }

        #endregion Properties

        #region XML

        private static class XmlTag
        {
            public const String Root = "mt9027Request";
            public const String SourceRepairFacilityID = "sourceRepairFacilityID";
            public const String MessageTemplateIDs = "messageTemplateIDs";
            public const String TargetRepairFacilityIDs = "targetRepairFacilityIDs";

        }

        public override String XmlTagRoot { get { return XmlTag.Root; } }

        public override void ReadXml(XmlReader xmlReader)
        {
            SourceRepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.SourceRepairFacilityID);
            // Each list call is given the root tag and the list's own tag, the same pair WriteXml
            // uses, so write and read stay symmetrical.
            CollectionXmlConverter.ReadFullXml(xmlReader, MessageTemplateIDs, XmlTag.Root, XmlTag.MessageTemplateIDs);
            CollectionXmlConverter.ReadFullXml(xmlReader, TargetRepairFacilityIDs, XmlTag.Root, XmlTag.TargetRepairFacilityIDs);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SourceRepairFacilityID, SourceRepairFacilityID);
            CollectionXmlConverter.WriteFullXml(xmlWriter, MessageTemplateIDs, XmlTag.Root, XmlTag.MessageTemplateIDs);
            CollectionXmlConverter.WriteFullXml(xmlWriter, TargetRepairFacilityIDs, XmlTag.Root, XmlTag.TargetRepairFacilityIDs);
        }

        #endregion
    }
}
