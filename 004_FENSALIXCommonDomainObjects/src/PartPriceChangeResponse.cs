/*
 * Response for a part price change, carrying a tracking key, an estimating package, two optional
 * file identifiers and a versioned list of items. Both XML directions handle the four scalar
 * elements first. They then hand the items to CollectionXmlConverter with the version number, so
 * each PartPriceChangeResponseItem decides its own layout for that version. Every property has a
 * private setter, so the object is filled either by the parameterised constructor or by ReadXml.
 */
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class PartPriceChangeResponse : XmlVersionConvertableBase
    {
        public PartPriceChangeResponse()
        {
            // Items starts as an empty list here because ReadXml hands this existing list to the
            // converter instead of creating one.
            Items = new List<PartPriceChangeResponseItem>();
        }

        public PartPriceChangeResponse(string trackingKey, string estimatingPackage, string uniqueFileID, string estimateFileID, IEnumerable<PartPriceChangeResponseItem> items)
        {
            TrackingKey = trackingKey;
            EstimatingPackage = estimatingPackage;
            UniqueFileID = uniqueFileID;
            EstimateFileID = estimateFileID;
            // Copies the given sequence into a new list, so later changes to the caller's
            // collection don't affect Items; a null sequence makes the List constructor throw.
            Items = new List<PartPriceChangeResponseItem>(items);
        }

        public string TrackingKey { get; private set; }
        public string EstimatingPackage { get; private set; }
        public string UniqueFileID { get; private set; }
        public string EstimateFileID { get; private set; }
        public List<PartPriceChangeResponseItem> Items { get; private set; }

        #region XmlVersionConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            TrackingKey = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.TrackingKey);
            EstimatingPackage = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.EstimatingPackage);
            UniqueFileID = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.UniqueFileID);
            EstimateFileID = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.EstimateFileID);
            CollectionXmlConverter.ReadFullVersionXml<PartPriceChangeResponseItem>(xmlReader, versionNumber, Items);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TrackingKey, TrackingKey);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EstimatingPackage, EstimatingPackage);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.UniqueFileID, UniqueFileID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateFileID, EstimateFileID);
            CollectionXmlConverter.WriteFullVersionXml<PartPriceChangeResponseItem>(xmlWriter, versionNumber, Items);
        }

        #endregion
        /// <summary>
        /// Only scalar element names live here; the item collection is handled without a tag name
        /// from this class.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "partPriceChangeResponse";
            public const string TrackingKey = "trackingKey";
            public const string EstimatingPackage = "estimatingPackage";
            public const string UniqueFileID = "uniqueFileID";
            public const string EstimateFileID = "estimateFileID";
        }
    }
}
