namespace FENSALIX.Adapters.QuickBooks
{
    using System.Xml;

    internal class EntityKey : Key
    {
        /// <summary>
        /// Writes the xml no timestamps.
        /// </summary>
        /// <param name="doc">The doc.</param>
        /// <param name="parentNode">The parent node.</param>
        /// <param name="qbXmlVersion">The qb XML version.</param>
        public override void WriteXmlNoTimestamps(XmlDocument doc, XmlElement parentNode, decimal qbXmlVersion)
        {
            // Without a QuickBooksID nothing is written, so a new record sends no key at all.
            if (this.QuickBooksID != null)
            {
                Utility.WriteQBXmlNode(doc, parentNode, "ListID", this.QuickBooksID);
                // EditSequence is sent with ListID so the update is tied to the revision that was
                // read.
                Utility.WriteQBXmlNode(doc, parentNode, "EditSequence", this.EditSequence);
            }
        }

        /// <summary>
        /// Writes the xml.
        /// </summary>
        /// <param name="doc">The doc.</param>
        /// <param name="parentElement">The parent element.</param>
        /// <param name="qbXmlVersion">The qb XML version.</param>
        public override void WriteXml(XmlDocument doc, XmlElement parentElement, decimal qbXmlVersion)
        {
            if (this.QuickBooksID != null)
            {
                Utility.WriteQBXmlNode(doc, parentElement, "ListID", this.QuickBooksID);
                // Timestamps are written only alongside a ListID, never alone.
                Utility.WriteQBXmlNode(doc, parentElement, "TimeCreated", Utility.ToQBDate(this.TimeCreated));
                Utility.WriteQBXmlNode(doc, parentElement, "TimeModified", Utility.ToQBDate(this.TimeModified));
                Utility.WriteQBXmlNode(doc, parentElement, "EditSequence", this.EditSequence);
            }
        }

        /// <summary>
        /// Reads the XML.
        /// </summary>
        /// <param name="parentElement">The parent element.</param>
        public override void ReadXml(XmlElement parentElement)
        {
            // Each field is read independently, so a missing node leaves only that field as
            // returned by ReadQBXmlNode.
            this.QuickBooksID = Utility.ReadQBXmlNode(parentElement, "ListID");
            this.TimeCreated = Utility.TextToDateTime(Utility.ReadQBXmlNode(parentElement, "TimeCreated"));
            this.TimeModified = Utility.TextToDateTime(Utility.ReadQBXmlNode(parentElement, "TimeModified"));
            this.EditSequence = Utility.ReadQBXmlNode(parentElement, "EditSequence");
        }
    }
}
