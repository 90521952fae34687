/*
 * Pairs a part update request, held as raw bytes, with its modification time, and converts the
 * pair to and from XML through the XmlConvertableBase overrides. WriteXml emits the byte wrapper
 * followed by the ModifiedDateTime element, and ReadXml consumes them in that same order, so the
 * two methods must change together.
 */
using System;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class PartUpdateRequestTransaction : XmlConvertableBase        
    {
        #region Fields

        private static class XmlTag
        {
            public const string Root = "PartUpdateRequestTransaction";
            public const string ModifiedDateTimeElement = "ModifiedDateTime";
        }

        private ByteArrayXmlWrapper               _byteArrayXmlWrapper;
        private DateTime                          _modifiedDateTime;
        #endregion


        #region Constructors

        /// <summary>
        /// Leaves the wrapper unset so that ReadXml can fill it. Read PartUpdateRequest only after
        /// ReadXml or the other constructor has set the wrapper.
        /// </summary>
        public PartUpdateRequestTransaction()
        {
        }

        public PartUpdateRequestTransaction(ByteArrayXmlWrapper byteArrayXmlWrapper, DateTime modifiedDateTime)
        {
            Asserter.AssertIsNotNull("byteArrayXmlWrapper", byteArrayXmlWrapper);
            
            _byteArrayXmlWrapper   = byteArrayXmlWrapper;
            _modifiedDateTime      = modifiedDateTime;
        }

        #endregion


        #region XmlConvertableBase Overrides

        public override string XmlTagRoot { get { return XmlTag.Root; } }


        public override void ReadXml(XmlReader xmlReader)
        {
            // A fresh wrapper replaces any earlier one, so reading into an existing instance
            // discards its previous bytes.
            _byteArrayXmlWrapper = new ByteArrayXmlWrapper();

            _byteArrayXmlWrapper.ReadFullXml(xmlReader);

            _modifiedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ModifiedDateTimeElement);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Writing needs request bytes, so an instance made with the parameterless constructor
            // must be read before it is written.
            Asserter.AssertIsNotNull("_byteArrayXmlWrapper", _byteArrayXmlWrapper);

            _byteArrayXmlWrapper.WriteFullXml(xmlWriter);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ModifiedDateTimeElement, _modifiedDateTime);
        }

        #endregion


        #region Public Properties

        public Byte[] PartUpdateRequest
        {
            get
            {
                return _byteArrayXmlWrapper.Value;
            }
        }
        public DateTime ModifiedDateTime
        {
            get
            {
                return _modifiedDateTime;
            }
        }   
        #endregion
    }
}
