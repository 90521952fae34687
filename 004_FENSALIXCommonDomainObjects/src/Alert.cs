using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    ///     Represents an alert destined for some/all systems connected to the dealer-side messaging service.
    /// </summary>
    public class Alert : XmlConvertableBase
    {
        /// <summary>
        /// Fields are set only by the constructor or ReadXml; the public properties are read-only.
        /// </summary>
        private long _id;
        private string _typeName;
        private string _text;
        private DateTime _createdDateTime;

        /// <summary>
        ///     Initializes a new instance of the Alert class.
        /// </summary>
        public Alert()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the Alert class.
        /// </summary>
        /// <param name="id">The unique ID of the alert.</param>
        /// <param name="typeName">The name/identifier of the alert type.</param>
        /// <param name="text">The body of the alert.</param>
        /// <param name="createdDateTime">When the alert was created.</param>
        public Alert(long id, string typeName, string text, DateTime createdDateTime)
        {
            _id = id;
            _typeName = typeName;
            _text = text;
            _createdDateTime = createdDateTime;
        }

        /// <summary>
        ///     Gets the unique ID of this alert.
        /// </summary>
        public long ID
        {
            get { return _id; }
        }

        /// <summary>
        ///     Gets the name/identifier of the alert type.
        /// </summary>
        public string TypeName
        {
            get { return _typeName; }
        }

        /// <summary>
        ///     Gets the body of the alert.
        /// </summary>
        public string Text
        {
            get { return _text; }
        }

        /// <summary>
        ///     Gets when the alert was created.
        /// </summary>
        public DateTime CreatedDateTime
        {
            get { return _createdDateTime; }
        }

        /// <summary>
        ///     Gets the XML root tag to use when serializing this object.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        ///     Reads from an XML stream and initializes the object data.
        /// </summary>
        /// <param name="xmlReader">The XML reader to read from.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            _id = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ID);
            _typeName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.TypeName);
            _text = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Text);
            _createdDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
        }

        /// <summary>
        ///     Writes the object data to an XML stream.
        /// </summary>
        /// <param name="xmlWriter">The XML writer to write to.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, _id);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TypeName, _typeName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Text, _text);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, _createdDateTime);
        }

        /// <summary>
        /// Tag names form the wire format shared with the messaging service; renaming one breaks
        /// exchange with peers still using the old name.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "alert";
            public const string ID = "id";
            public const string TypeName = "typeName";
            public const string Text = "text";
            public const string CreatedDateTime = "createdDateTime";
        }
    }
}
