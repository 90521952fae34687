/*
 * Carries a batch of vendor contact searches, each keyed by a Guid request ID, and converts the
 * batch to and from XML. WriteXml wraps all entries in one batchSearchRequests element. Each
 * batchSearchRequest holds its batchRequestID followed by the criteria's own XML. ReadXml walks
 * the same layout back into a fresh dictionary, so both methods must keep this layout identical.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Batch search request for vendor searches
    /// </summary>
    public sealed class MT9501Request : XmlConvertableBase
    {
        /// <summary>
        /// Init Ctr.
        /// </summary>
        public MT9501Request()
        { }

        /// <summary>
        /// Init Ctr.
        /// </summary>
        public MT9501Request(Dictionary<Guid, VendorContactSearchCriteria> batchSearchRequests)
        {
            // Rejects a null map here. The default constructor instead leaves BatchSearchRequests
            // null until ReadXml runs.
            Asserter.AssertIsNotNull("batchSearchRequests", batchSearchRequests);
            BatchSearchRequests = batchSearchRequests;
        }

        /// <summary>
        /// Batch search requests being made
        /// </summary>
        public Dictionary<Guid, VendorContactSearchCriteria> BatchSearchRequests { get; private set; }

        /// <summary>
        /// Gets the XmlTag for the root element.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the XML.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Starts from an empty dictionary, so an empty batch reads back as zero entries rather
            // than null.
            this.BatchSearchRequests = new Dictionary<Guid, VendorContactSearchCriteria>();

            // An empty batch is written as a self-closing element, which has no end tag for
            // ReadEndElement, so a single Read consumes it.
            if (xmlReader.IsEmptyElement)
            {
                xmlReader.Read();
                return;
            }

            xmlReader.ReadStartElement(XmlTag.BatchSearchRequests);
            // Stops at the first node not named batchSearchRequest, normally the closing
            // batchSearchRequests tag.
            while (xmlReader.Name == XmlTag.BatchSearchRequest)
            {
                xmlReader.ReadStartElement(XmlTag.BatchSearchRequest);
                Guid requestKey = XmlUtility.ReadRequiredElementAsGuid(xmlReader, XmlTag.BatchRequestID);
                VendorContactSearchCriteria value = (VendorContactSearchCriteria)new VendorContactSearchCriteria().ReadFullXml(xmlReader);
                // Dictionary.Add throws ArgumentException if the same batchRequestID appears
                // twice.
                this.BatchSearchRequests.Add(requestKey, value);
                xmlReader.ReadEndElement();
            }

            xmlReader.ReadEndElement();
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(XmlTag.BatchSearchRequests);

            // Entries are written in the dictionary's enumeration order, and the dictionary
            // promises no particular ordering.
            foreach (Guid batchRequestID in this.BatchSearchRequests.Keys)
            {
                xmlWriter.WriteStartElement(XmlTag.BatchSearchRequest);
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.BatchRequestID, batchRequestID);
                this.BatchSearchRequests[batchRequestID].WriteFullXml(xmlWriter);
                xmlWriter.WriteEndElement();
            }

            xmlWriter.WriteEndElement();
        }

        private sealed class XmlTag
        {
            public const string Root = "mt9501Request";
            public const string BatchSearchRequests = "batchSearchRequests";
            public const string BatchSearchRequest = "batchSearchRequest";
            public const string BatchRequestID = "batchRequestID";
        }
    }
}
