/*
 * Carries a byte array and a request id string as an mt5130Request message, and converts the
 * message to and from XML through the XmlConvertableBase overrides. WriteXml emits the bytes
 * element and then the id element. ReadXml consumes them in that same order, so the two methods
 * must be changed together when an element is added or moved.
 */
using System;
using System.Xml ;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

/************************************************************************
Message Type: MT5130

    <mt5130Request>
      <pathwaysXmlBytes>base64</pathwaysXmlBytes>
      <requestIDString>request id string</requestIDString>
    </mt5130Request>

***********************************************************************/

namespace FENSALIX.Common.DomainObject
{
    public sealed class MT5130Request : XmlConvertableBase
    {
        public MT5130Request() { }

        public MT5130Request (byte[] pathwaysXmlBytes, string requestIDString)
        {
            PathwaysXmlBytes    = pathwaysXmlBytes ;
            RequestIDString     = requestIDString ;
        }
        #region Properties
        /// <summary>
        /// Set only by the constructor or by ReadXml. The constructor stores the array reference it
        /// is given, so if the caller later changes that array, the change shows through here.
        /// </summary>
        public byte[]      PathwaysXmlBytes { get; private set; }
        public string      RequestIDString  { get; private set; }
        #endregion

        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // The bytes element must come first because the reader moves forward only. Swapping
            // these two reads would make them disagree with WriteXml.
            PathwaysXmlBytes = XmlUtility.ReadRequiredElementAsByteArray(xmlReader, XmlTag.PathwaysXmlBytes);
            RequestIDString = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RequestIDString);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PathwaysXmlBytes, PathwaysXmlBytes);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RequestIDString, RequestIDString);
        }

        #endregion

        /// <summary>
        /// Element names shared by ReadXml and WriteXml. Renaming one changes the wire format in
        /// both directions at once.
        /// </summary>
        private static class XmlTag
        {
            public const string Root                = "mt5130Request";
            public const string PathwaysXmlBytes    = "pathwaysXmlBytes";
            public const string RequestIDString     = "requestIDString";
        }
    }
}
