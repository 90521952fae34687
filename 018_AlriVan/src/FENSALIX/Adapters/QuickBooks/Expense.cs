/*
 * Carries one expense line and maps it to and from qbXML. ReadXml fills the properties from an
 * element's children, and WriteXml appends a new element, named by the caller, under a parent
 * node, so the same class serves any line element name.
 */
namespace FENSALIX.Adapters.QuickBooks
{
    using System.Xml;

    public class Expense
    {
        public string TxnLineID { get; set; }
        public string AccountKey { get; set; }
        public string Desc { get; set; }
        public decimal Amount { get; set; }
        public string CustomerListID { get; set; }
        public string RepairFacilityKey { get; set; }

        public void ReadXml(System.Xml.XmlElement doc, string nodeName)
        {
            //Is expense node there?
            if (doc.GetElementsByTagName(nodeName).Count > 0)
            {
                // Reading happens only if at least one descendant named nodeName exists; otherwise
                // every property keeps its previous value. The values are then read from doc
                // itself.
                this.TxnLineID = Utility.ReadQBXmlNode(doc, "TxnLineID");
                this.AccountKey = Utility.ReadQBXmlRefNode(doc, "AccountRef");
                this.Amount = (decimal)Utility.TextToDecimal(Utility.ReadQBXmlNode(doc, "Amount"));
                this.Desc = Utility.ReadQBXmlNode(doc, "Memo");
                this.CustomerListID = Utility.ReadQBXmlRefNodeListID(doc, "CustomerRef");
                this.RepairFacilityKey = Utility.ReadQBXmlRefNode(doc, "ClassRef");
            }
        }

        public void WriteXml(XmlDocument doc, XmlElement parentNode, string nodeName, decimal qbXmlVersion, bool isOnlineEdition)
        {
            XmlElement expense = Utility.WriteQBXmlNode(doc, parentNode, nodeName, string.Empty);

            // TxnLineID is written only when it is non-empty, so a line without one goes out with
            // no TxnLineID element.
            if (!string.IsNullOrEmpty(this.TxnLineID))
            {
                Utility.WriteQBXmlNode(doc, expense, "TxnLineID", this.TxnLineID);
            }

            Utility.WriteQBXmlRefNode(doc, expense, "AccountRef", this.AccountKey);
            Utility.WriteQBXmlNode(doc, expense, "Amount", this.Amount.ToString());
            // The length limits depend on the edition: TruncateString gets 4000 for Memo and 1000
            // for ClassRef when isOnlineEdition is true, and 4095 and 159 otherwise.
            Utility.WriteQBXmlNode(doc, expense, "Memo", Utility.TruncateString(this.Desc, isOnlineEdition ? 4000 : 4095));
            // The customer is written with null in the third argument and the ListID in the
            // fourth, matching ReadXml, which reads CustomerRef by its ListID.
            Utility.WriteQBXmlRefNode(doc, expense, "CustomerRef", null, this.CustomerListID);
            Utility.WriteQBXmlRefNode(doc, expense, "ClassRef", Utility.TruncateString(this.RepairFacilityKey, isOnlineEdition ? 1000 : 159));
        }
    }
}
