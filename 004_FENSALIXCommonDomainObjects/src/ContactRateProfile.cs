/*
 * Pairs an integer location ID with a rate profile code and serializes both as required XML
 * elements, reading them back in the same order they are written.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class ContactRateProfile : XmlVersionConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "contactRateProfile";
            public const string LocationID = "locationID";
            public const string RateProfileCode = "rateProfileCode";
        }

        public int LocationID { get; set; }

        public string RateProfileCode { get; set; }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(
            System.Xml.XmlReader xmlReader,
            int versionNumber)
        {
            // Both elements are required and read in the order WriteXml writes them. The int is
            // parsed from text, and RateProfileCode has no setter check.
            LocationID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.LocationID);
            RateProfileCode = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RateProfileCode);
        }

        public override void WriteXml(
            System.Xml.XmlWriter xmlWriter,
            int versionNumber)
        {
            // LocationID is a non-nullable int, so it always has a value to write, 0 for a new
            // instance.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LocationID, LocationID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RateProfileCode, RateProfileCode);
        }
    }
}
