namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// Represents a dispatch note.
    /// </summary>
    public class DispatchNote : XmlVersionConvertableBase
    {
        /// <summary>
        /// Constants for the XML tags.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "dispatchNote";
            public const string ID = "id";
            public const string DispatchID = "dispatchID";
            public const string CreatedDateTime = "createdDateTime";
            public const string CreatedByDisplayName = "createdByDisplayName";
            public const string CreatedByUserID = "createdByUserID";
            public const string Text = "text";
        }

        private string _text;
        private NoteType _type;

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        public long? ID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the dispatch ID.
        /// </summary>
        public long DispatchID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the date this note was created.
        /// </summary>
        public DateTime CreatedDateTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the ID of the user who created this note.
        /// </summary>
        public int CreatedByUserID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the display name of the user who created this note.
        /// </summary>
        public string CreatedByDisplayName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the note text.
        /// </summary>
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                string trimmedValue = StringUtility.GetTrimmedString(value);
                // Note text must be 1 to 2000 characters after trimming, and the false argument
                // rejects empty text. A null or whitespace-only Text from ReadXml therefore fails
                // here, even though the element is read as optional.
                Asserter.AssertIsValidString("Text", trimmedValue, 1, 2000, false);
                _text = trimmedValue;
            }
        }

        /// <summary>
        /// Gets or sets the note type of this note.
        /// </summary>
        public NoteType Type
        {
            get
            {
                return _type;
            }
            set
            {
                // The type is required. WriteXml checks it again because the field default is null
                // until it is set.
                Asserter.AssertIsNotNull("Type", value);
                _type = value;
            }
        }

        /// <summary>
        /// Gets the XML root tag.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Reads the <see cref="XmlReader"/>'s contents and populates this instance with them.
        /// </summary>
        /// <param name="xmlReader">The <see cref="XmlReader"/>.</param>
        /// <param name="versionNumber">The version number of the XML being converted to and from.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.ID = xmlReader.ReadOptionalElementAsInt64(XmlTag.ID);
            this.DispatchID = xmlReader.ReadRequiredElementAsInt64(XmlTag.DispatchID);
            this.CreatedByDisplayName = xmlReader.ReadRequiredElement(XmlTag.CreatedByDisplayName);
            this.CreatedByUserID = xmlReader.ReadRequiredElementAsInt32(XmlTag.CreatedByUserID);
            this.CreatedDateTime = xmlReader.ReadRequiredElementAsDateTime(XmlTag.CreatedDateTime);
            this.Text = xmlReader.ReadOptionalElement(XmlTag.Text);
            // A new NoteType is created on every read, so no state carries over from the previous
            // type.
            this.Type = new NoteType();
            // The note type is nested as a full element after the text and receives the same
            // version number.
            this.Type.ReadFullXml(xmlReader, versionNumber);
        }

        /// <summary>
        /// Writes the contents from this object to the <see cref="XmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="XmlWriter"/>.</param>
        /// <param name="versionNumber">The version number of the XML being converted to and from.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteOptionalElement(XmlTag.ID, this.ID);
            xmlWriter.WriteRequiredElement(XmlTag.DispatchID, this.DispatchID);
            xmlWriter.WriteRequiredElement(XmlTag.CreatedByDisplayName, this.CreatedByDisplayName);
            xmlWriter.WriteRequiredElement(XmlTag.CreatedByUserID, this.CreatedByUserID);
            xmlWriter.WriteRequiredElement(XmlTag.CreatedDateTime, this.CreatedDateTime);
            xmlWriter.WriteOptionalElement(XmlTag.Text, this.Text);
            // This catches a note that was built without a type before any partial XML is written.
            Asserter.AssertIsNotNull("Type", this.Type);
            this.Type.WriteFullXml(xmlWriter, versionNumber);
        }
    }
}
