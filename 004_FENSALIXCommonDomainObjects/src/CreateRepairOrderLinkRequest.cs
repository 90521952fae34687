/*
 * Carries a pair of 64-bit identifiers, ID and LinkID, and converts them to and from XML under the
 * root element "createRepairOrderLinkRequest". Both are required elements, and WriteXml writes
 * them in the same order that ReadXml reads them.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [Serializable]
    public sealed class CreateRepairOrderLinkRequest :
        XmlConvertableBase
    {
        public CreateRepairOrderLinkRequest()
        {
        }

        /// <summary>
        /// Sets both identifiers at once. The parameterless constructor leaves them at 0 until they
        /// are set or read from XML.
        /// </summary>
        public CreateRepairOrderLinkRequest(Int64 id, Int64 linkID)
        {
            ID = id;
            LinkID = linkID;
        }

        public Int64 ID { get; set; }

        public Int64 LinkID { get; set; }

        private static class XmlTag
        {
            public const String Root = "createRepairOrderLinkRequest";
            public const String ID = "id";
            public const String LinkID = "linkID";
        }

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // ReadXml expects "id" before "linkID", the order in which WriteXml writes them.
            ID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ID);
            LinkID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.LinkID);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LinkID, LinkID);
        }
    }
}
