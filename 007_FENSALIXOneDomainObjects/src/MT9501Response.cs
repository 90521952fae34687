using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Container for a search result that contains all vendors that match the given vendor search criteria.
    /// </summary>
    public sealed class MT9501Response : XmlVersionConvertableBase
    {
        /// <summary>
        /// Init Ctr.
        /// </summary>
        public MT9501Response()
        { }

        /// <summary>
        /// Init Ctr.
        /// </summary>
        public MT9501Response(Dictionary<Guid, VendorSearchResults> batchSearchResults)
        {
            // Null is rejected here. The parameterless constructor leaves the map null until
            // ReadXml.
            Asserter.AssertIsNotNull("batchSearchResults", batchSearchResults);
            BatchSearchResults = batchSearchResults;
        }

        /// <summary>
        /// Map of search results keyed by the batch request ID.
        /// </summary>
        public Dictionary<Guid, VendorSearchResults> BatchSearchResults { get; private set; }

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
        /// <param name="versionNumber">The version number.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.BatchSearchResults = new Dictionary<Guid, VendorSearchResults>();

            // A self-closing batchSearchResults element has no end tag. Reading past it here gives
            // an empty map.
            if (xmlReader.IsEmptyElement)
            {
                xmlReader.Read();
                return;
            }

            xmlReader.ReadStartElement(XmlTag.BatchSearchResults);
            // The loop runs as long as the next element is a batchSearchResult. Any other element
            // ends the batch.
            while (xmlReader.Name == XmlTag.BatchSearchResult)
            {
                xmlReader.ReadStartElement(XmlTag.BatchSearchResult);
                Guid requestKey = XmlUtility.ReadRequiredElementAsGuid(xmlReader, XmlTag.BatchRequestID);

                VendorSearchResults searchReults = new VendorSearchResults();
                // The results are read with the message's version number, so the reader and writer
                // must use the same version.
                CollectionXmlConverter.ReadFullVersionXml<VendorSearchResult>(xmlReader, versionNumber, searchReults, XmlTag.RequestSearchResults);
                // Dictionary.Add throws when a batch request id appears twice in the XML.
                this.BatchSearchResults.Add(requestKey, searchReults);

                xmlReader.ReadEndElement();
            }
            xmlReader.ReadEndElement();
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteStartElement(XmlTag.BatchSearchResults);
            // Each entry is written as a wrapper holding the id first and then the versioned
            // result list, the order ReadXml expects.
            foreach (Guid batchRequestID in this.BatchSearchResults.Keys)
            {
                xmlWriter.WriteStartElement(XmlTag.BatchSearchResult);
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.BatchRequestID, batchRequestID);
                CollectionXmlConverter.WriteFullVersionXml<VendorSearchResult>(xmlWriter, versionNumber, 
                    this.BatchSearchResults[batchRequestID], XmlTag.RequestSearchResults);
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
        }

        private static class XmlTag
        {
            public const string Root = "mt9501Response";
            public const string BatchSearchResults = "batchSearchResults";
            public const string RequestSearchResults = "requestSearchResults";
            public const string BatchSearchResult = "batchSearchResult";
            public const string BatchRequestID = "batchRequestID";
        }
    }
}
