/*
 * Wraps the list of place order results returned for a batch, read and written as one versioned
 * collection under a single element. The default constructor supplies an empty list because
 * ReadXml adds entries into the existing PlaceOrderResults list rather than creating one.
 */
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1311Response : XmlVersionConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "mt1311Response";
            public const string PlaceOrderResults = "placeOrderResults";
        }

        #region Constructors
        public MT1311Response()
        {
            PlaceOrderResults = new List<PlaceOrderResult>();
        }

        public MT1311Response(
            List<PlaceOrderResult> placeOrderResults)
        {
            // Stores the caller's list reference; later changes to that list show through
            // PlaceOrderResults.
            this.PlaceOrderResults = placeOrderResults;
        } 
        #endregion

        #region Properties
        public List<PlaceOrderResult> PlaceOrderResults { get; private set; }
        #endregion

        #region Xml methods

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Reading fills the list already held by the property, so entries are appended to
            // whatever it contains.
            CollectionXmlConverter
                .ReadFullVersionXml
                    <PlaceOrderResult>(
                    xmlReader,
                    versionNumber,
                    PlaceOrderResults,
                    XmlTag.PlaceOrderResults);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            CollectionXmlConverter
                .WriteFullVersionXml
                    <PlaceOrderResult>(
                    xmlWriter,
                    versionNumber,
                    PlaceOrderResults,
                    XmlTag.PlaceOrderResults);
        }
        #endregion
    }
}
