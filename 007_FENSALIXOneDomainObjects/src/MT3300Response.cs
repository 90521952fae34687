using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// MT3300 Response
    /// </summary>
    public class MT3300Response : XmlConvertableBase
    {
        /// <summary>
        /// ResultCode
        /// </summary>
        public UpsertNotificationGroupResultCode ResultCode { get; set; }

        /// <summary>
        /// Id of the notification group being upserted
        /// </summary>
        public int? NotificationEventGroupID { get; set; }

        /// <summary>
        /// Init-Ctor
        /// </summary>
        public MT3300Response()
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="resultCode"></param>
        /// <param name="groupID"></param>
        public MT3300Response(UpsertNotificationGroupResultCode resultCode, int? groupID)
        {
            // A null group id is allowed. In that case no groupID element is written.
            NotificationEventGroupID = groupID;
            ResultCode = resultCode;
        }

        /// <summary>
        /// Read properties from XML input
        /// </summary>
        /// <param name="xmlReader">Xml input to UnXmlize</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The read order puts the group id before the result code, matching WriteXml.
            NotificationEventGroupID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.GroupID);
            // The value is read as Int16 and cast through UInt16, mirroring the UInt16 write
            // below. A code above 32767 would not survive the Int16 read.
            ResultCode = (UpsertNotificationGroupResultCode)(UInt16)XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.ResultCode);
        }

        /// <summary>
        /// Write properties as XML
        /// </summary>
        /// <param name="xmlWriter">Xml output</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.GroupID, NotificationEventGroupID);
            // The result code is written as an unsigned 16-bit number, so its enum values must fit
            // that range.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ResultCode, (UInt16)ResultCode);
        }

        /// <summary>
        /// Root element identifier.
        /// </summary>
        public override string XmlTagRoot { get { return XmlTag.Root; } }

        private class XmlTag
        {
            public const string Root = "mt3300Response";
            public const string ResultCode = "resultCode";
            public const string GroupID = "groupID";
        }
    }
}
