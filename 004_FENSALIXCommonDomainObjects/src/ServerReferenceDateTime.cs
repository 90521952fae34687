/*
 * Carries a single server-side modification timestamp as reference data. It is written as one
 * required XML element and read back the same way.
 */
using System;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    [XmlSchemaVersion(1)]
    public class ServerReferenceDateTime : XmlConvertableBase, IReferenceData
    {
        /// <summary>
        /// Left at default(DateTime), which is DateTime.MinValue, by the parameterless constructor
        /// until ReadXml sets it.
        /// </summary>
        private DateTime _modifiedDateTime;

        public ServerReferenceDateTime()
        {
            
        }

        public ServerReferenceDateTime(DateTime modifiedDateTime)
        {
            _modifiedDateTime = modifiedDateTime;
        }

        public DateTime ModifiedDateTime
        {
            get { return _modifiedDateTime; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // The element is required, so a document without it cannot populate this object.
            _modifiedDateTime = Framework.Xml.XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ModifiedDateTime);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ModifiedDateTime, _modifiedDateTime);
        }

        internal struct XmlTag
        {
            public const string Root = "serverReferenceDateTime";
            public const string ModifiedDateTime = "modifiedDateTime";
        }
    }

}
