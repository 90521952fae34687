/*
 * Names a vendor quote item by two long IDs and turns them into a "quoteID-itemID" key string and
 * back. Parse splits the key on '-', requires exactly two parts and parses each as Int64. Key
 * builds the string on first read and caches it. XML stores the two IDs as required elements.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class VendorQuoteIdentifier : XmlConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "vendorQuoteIdentifier";
            public const string SipQuoteID = "sipQuoteID";

            public const string SipQuoteItemID = "sipQuoteItemID";
        }

        public static VendorQuoteIdentifier Parse(string key)
        {
            Asserter.AssertIsNotNullOrEmptyString("key", key);

            string[] items = key.Split('-');
            // Exactly two parts are needed: "12-34" passes, while "12" or "12-34-5" fails. A
            // negative value such as "-5-3" splits into three parts and fails here.
            Asserter.AssertRange("items", 2, 2, items.Length);

            long sipQuoteID;
            // A part that is not a valid Int64 throws ArgumentException with the whole key in the
            // message.
            if (!Int64.TryParse(items[0], out sipQuoteID))
            {
                throw new ArgumentException(string.Format("Invalid key detected: {0}", key));
            }

            long sipQuoteItemID;
            if (!Int64.TryParse(items[1], out sipQuoteItemID))
            {
                throw new ArgumentException(string.Format("Invalid key detected: {0}", key));
            }

            return new VendorQuoteIdentifier { SipQuoteID = sipQuoteID, SipQuoteItemID = sipQuoteItemID };
        }

        public long SipQuoteID { get; set; }

        public long SipQuoteItemID { get; set; }

        private string _key;

        public string Key
        {
            get
            {
                // The key is cached in _key after the first read. Later changes to SipQuoteID or
                // SipQuoteItemID, including through ReadXml, do not rebuild it.
                if (_key == null)
                {
                    // Both IDs are checked against 1 as the lower bound before the key is built,
                    // so a new object with zero IDs fails here.
                    Asserter.AssertRange("SipQuoteID", 1, SipQuoteID);
                    Asserter.AssertRange("SipQuoteItemID", 1, SipQuoteItemID);

                    // For example, IDs 120 and 7 give "120-7", which Parse turns back into the
                    // same pair.
                    _key = String.Format("{0}-{1}", SipQuoteID, SipQuoteItemID);
                }

                return _key;
            }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            SipQuoteID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.SipQuoteID);
            SipQuoteItemID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.SipQuoteItemID);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SipQuoteID, SipQuoteID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SipQuoteItemID, SipQuoteItemID);
        }
    }
}
