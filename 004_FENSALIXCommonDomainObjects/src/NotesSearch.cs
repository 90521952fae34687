using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents search results for notes.
    /// </summary>
    public class NotesSearch : XmlVersionConvertableBase
    {
        /// <summary>
        /// Element names are the wire format, so renaming one breaks readers of already written
        /// XML.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "noteSearch";
            public const string ItemID = "itemID";
        }

        #region Public Properties

        /// <summary>
        /// Identifier for the item for which to retrieve notes.
        /// </summary>
        public long ItemID { get; set; }

        /// <summary>
        /// Notes associated with item.
        /// </summary>
        public readonly List<Note> Notes = new List<Note>();

        #endregion

        #region Constructors
        /// <summary>
        /// Notes starts empty and is filled only by ReadXml.
        /// </summary>
        public NotesSearch(long itemID)
        {
            ItemID = itemID;
        }

        /// <summary>
        /// Used when deserializing.
        /// </summary>
        public NotesSearch()
        {
        }
        #endregion

        #region Xml
        /// <summary>
        /// The implementer must specific the xml tag that will be returned when the method XmlTag is called
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// The implementer must specific how the class will rad itself into xml.
        /// </summary>
        /// <param name="xmlReader">The XmlReader positioned at the root element where this object was written by its WriteXml method.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Read order must match WriteXml: itemID first, then the notes collection.
            ItemID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ItemID);
            // Appends to Notes without clearing it, so reading into an object that already holds
            // notes keeps the old ones.
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, Notes);
        }

        /// <summary>
        /// The implementer must specific how the class will write itself out as xml.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter positioned at the element where this object should be serialized.</param>
        /// <param name="versionNumber">Version of this class being serialized.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ItemID, ItemID);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, Notes);
        }
        #endregion
    }
}
