/*
 * Wraps a cached offline document for transport as XML: its Guid ID, a short type code and the
 * payload string. The constructors route values through private setters that assert a non-empty
 * ID, a type code of 1 to 20 characters and a non-null payload. One constructor takes the ID and
 * type code from an IOfflineCacheable. ReadXml writes the backing fields directly instead, so
 * values read from XML are not put through those checks.
 */
namespace FENSALIX.Common.DomainObjects
{
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;
    using System;
    using System.Xml;

    public sealed class MT0851Request : XmlConvertableBase
    {
        public MT0851Request() { }

        /// <summary>
        /// All three values pass through the asserting setters, so an empty Guid, a type code
        /// outside 1 to 20 characters or a null payload fails here.
        /// </summary>
        public MT0851Request(Guid offlineDocumentID, string offlineDocumentTypeCode, string offlineDocumentPayload)
        {
            OfflineDocumentID = offlineDocumentID;
            OfflineDocumentTypeCode = offlineDocumentTypeCode;
            OfflineDocumentPayload = offlineDocumentPayload;
        }

        /// <summary>
        /// Takes the ID and type code from the cacheable document after asserting it is non-null.
        /// The payload is supplied separately.
        /// </summary>
        public MT0851Request(IOfflineCacheable offlineCacheableDocument, string offlineDocumentPayload)
        {
            Asserter.AssertIsNotNull("offlineCacheableDocument", offlineCacheableDocument);

            OfflineDocumentID = offlineCacheableDocument.OfflineDocumentID;
            OfflineDocumentTypeCode = offlineCacheableDocument.OfflineDocumentTypeCode;
            OfflineDocumentPayload = offlineDocumentPayload;
        }

        /// <summary>
        /// The offline document ID.
        /// </summary>
        public Guid OfflineDocumentID
        {
            // DebuggerStepThrough makes the debugger step over this getter.
            [System.Diagnostics.DebuggerStepThrough]
            get { return _offlineDocumentID; }

            private set
            {
                // Guid.Empty is rejected, so every constructed request carries a non-empty ID.
                Asserter.Assert(value != Guid.Empty, "OfflineDocumentID cannot be Guid.Empty");
                _offlineDocumentID = value;
            }
        }
        /// <summary>
        /// The field is hidden from debugger variable windows, while the property still shows the
        /// same value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Guid _offlineDocumentID;

        /// <summary>
        /// The offline document type code.
        /// </summary>
        public string OfflineDocumentTypeCode
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _offlineDocumentTypeCode; }

            private set
            {
                // The length must be between 1 and 20. For example, a 21-character code or an
                // empty one fails the assert.
                Asserter.AssertIsValidString("OfflineDocumentTypeCode", value, 1, 20, false);
                _offlineDocumentTypeCode = value;
            }
        }
        private string _offlineDocumentTypeCode;

        /// <summary>
        /// The payload representing a cached offline document.
        /// </summary>
        public string OfflineDocumentPayload
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _offlineDocumentPayload; }

            private set
            {
                // Only null is checked here, so an empty payload string passes.
                Asserter.AssertIsNotNull("OfflineDocumentPayload", value);
                _offlineDocumentPayload = value;
            }
        }
        private string _offlineDocumentPayload;

        #region XmlConvertableBase Implementation

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // The fields are assigned directly, so the setter asserts do not apply to values read
            // from XML, and an empty Guid read here is kept as is.
            _offlineDocumentID       = XmlUtility.ReadRequiredElementAsGuid(xmlReader, XmlTag.OfflineDocumentID);
            _offlineDocumentTypeCode = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.OfflineDocumentTypeCode);
            _offlineDocumentPayload  = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.OfflineDocumentPayload);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Same element order as ReadXml, which reads the ID, then the type code, then the
            // payload.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OfflineDocumentID, _offlineDocumentID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OfflineDocumentTypeCode, _offlineDocumentTypeCode);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OfflineDocumentPayload, _offlineDocumentPayload);
        }

        #endregion

        /// <summary>XmlTag Helper class for MT0851Request</summary>
        private class XmlTag
        {
            public const string Root = "mt0851Request";
            public const string OfflineDocumentID = "offlineDocumentID";
            public const string OfflineDocumentTypeCode = "offlineDocumentTypeCode";
            public const string OfflineDocumentPayload = "offlineDocumentPayload";
        }
    }
}
