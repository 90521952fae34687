using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents the name of a particular application.
    /// </summary>
    public sealed class ApplicationName : XmlConvertableBase
    {
        int _id;
        string _name;

        /// <summary>
        /// The ID of the application.
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        } // ID
        
        /// <summary>
        /// The name of the application.
        /// </summary>
        public string Name
        {
            get { return _name; }
            // Rejects null or empty names, which also makes ReadXml fail on an empty name element.
            set
            {
                Asserter.AssertIsNotNullOrEmptyString("Name", value);
                _name = value;
            } // set
        } // Name

        /// <summary>
        /// Gets the XML root tag to use when serializing this object.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        } // XmlTagRoot

        /// <summary>
        /// Reads from an XML stream and initializes the object data.
        /// </summary>
        /// <param name="xmlReader">The XML reader to read from.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            ID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ID);
            Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
        } // ReadXml()

        /// <summary>
        /// Writes the object data to an XML stream.
        /// </summary>
        /// <param name="xmlWriter">The XML writer to write to.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, Name);
        } // WriteXml()

        /// <summary>
        /// Tag names are the serialized contract; changing them breaks data written by other
        /// versions of the peers.
        /// </summary>
        internal class XmlTag
        {
            internal const string Root = "applicationName";
            internal const string ID = "id";
            internal const string Name = "name";
        } // class XmlTag
    } // class ApplicationName
} // namespace
