/*
 * Carries a group ID and an accounting session ID as a request message and converts them to and
 * from XML. Only the two-argument constructor or ReadXml can set the fields, because neither
 * property has a setter. ReadXml consumes groupID and then sessionID, the same order WriteXml
 * emits them, since the reader moves forward only.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT3140Request : XmlConvertableBase
    {
        private int _groupID;
        /// <summary>
        /// Serialized under the tag sessionID and exposed as SessionID rather than under its own
        /// field name.
        /// </summary>
        private long _accountingSessionID;

        /// <summary>
        /// Leaves both IDs at 0 until ReadXml fills them.
        /// </summary>
        public MT3140Request()
        {
        }

        public MT3140Request(int groupID, long accountingSessionID)
        {
            _groupID = groupID;
            _accountingSessionID = accountingSessionID;
        }

        public int GroupID
        {
            get 
            { 
                return _groupID; 
            }
        }

        public long SessionID
        {
            get 
            { 
                return _accountingSessionID; 
            }
        }

        #region IXmlConvertable Members

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            _groupID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.GroupID);
            _accountingSessionID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.AccountingSessionID);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.GroupID, _groupID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountingSessionID, _accountingSessionID);
        }

        #endregion

        #region private class XmlTag
        /// <summary>
        /// Contains constants for xml tags
        /// </summary>
        private sealed class XmlTag
        {
            public const string Root = "mt3140Request";
            public const string GroupID = "groupID";
            public const string AccountingSessionID = "sessionID";
        }
        #endregion
    }
}
