using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Security;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Class that contains the information about an event that occurred in Pathways, related to work files and assignments.
    /// </summary>
    public class PathwaysWorkFileEvent : XmlConvertableBase, IWorkFileEvent
    {
        #region Xml Tags

        /// <summary>
        /// Element names used when this event is read from or written to XML. Changing any of them
        /// breaks compatibility with XML already stored.
        /// </summary>
        public class XmlTag
        {
            public const string Root = "pathwaysWorkFileEvent";
            public const string EventOrigin = "eventOrigin";
            public const string EventType = "eventType";
            public const string Code = "code";
            public const string Description = "description";
            public const string Note = "note";
            public const string CreatedDateTime = "createdDateTime";
            public const string ManualDateTime = "manualDateTime";
            public const string LastUpdatedDateTime = "lastUpdatedDateTime";
            public const string Active = "active";
        }

        #endregion

        #region IWorkFileEvent Members

        /// <summary>
        /// Gets or sets the Origin.
        /// </summary>
        public PathwaysEventOrigin? Origin { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        public PathwaysEventType? Type { get; set; }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the note.
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// Gets or sets the created date time.
        /// </summary>
        public DateTime? CreatedDateTime { get; set; }

        /// <summary>
        /// Gets or sets the created date time UTC.
        /// </summary>
        public DateTime? CreatedDateTimeUtc { get; set; }

        /// <summary>
        /// Gets or sets the manual date time.
        /// </summary>
        public DateTime? ManualDateTime { get; set; }

        /// <summary>
        /// Gets or sets the manual date time UTC.
        /// </summary>
        public DateTime? ManualDateTimeUtc { get; set; }

        /// <summary>
        /// Gets or sets the last updated date time.
        /// </summary>
        public DateTime? LastUpdatedDateTime { get; set; }

        /// <summary>
        /// Gets or sets the last updated date time UTC.
        /// </summary>
        public DateTime? LastUpdatedDateTimeUtc { get; set; }

        /// <summary>
        /// Gets or sets the author.
        /// </summary>
        /// <value>The author.</value>
        public PathwaysPersonName Author = new PathwaysPersonName();

        /// <summary>
        /// Gets or sets a value indicating whether this instance is active.
        /// </summary>
        public string Active { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is active.
        /// </summary>
        public bool IsActive
        {
            // Active holds text, not a bool. Only a case-insensitive "true" counts as active, and
            // null, empty or any other text counts as inactive.
            get { return !string.IsNullOrEmpty(Active) && string.Compare(Active, "true", ignoreCase: true) == 0; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is temporary.
        /// There is no need to save instance if it is temporary.
        /// </summary>
        public bool IsTemporary { get; set; }

        #endregion

        #region XmlConvertableBase Members

        /// <summary>
        /// Gets the name of the XML tag root.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Deserializes based on the given <see cref="XmlReader "/> position.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The author element is read first because WriteXml writes it first. The reader must
            // sit on the author's root when ReadXml is called.
            Author = (PathwaysPersonName)new PathwaysPersonName().ReadFullXml(xmlReader);
            // The optional fields below are read in the same order WriteXml writes them.
            // Reordering either method shifts values into the wrong properties.
            Origin = xmlReader.ReadOptionalElementAsEnumName<PathwaysEventOrigin>(XmlTag.EventOrigin);
            Type = xmlReader.ReadOptionalElementAsEnumName<PathwaysEventType>(XmlTag.EventType);
            Code = xmlReader.ReadOptionalElement(XmlTag.Code);
            Description = xmlReader.ReadOptionalElement(XmlTag.Description);
            Note = xmlReader.ReadOptionalElement(XmlTag.Note);
            CreatedDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.CreatedDateTime);
            ManualDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.ManualDateTime);
            LastUpdatedDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.LastUpdatedDateTime);
            Active = xmlReader.ReadOptionalElement(XmlTag.Active);
            // This skips anything left before the root's end tag, so extra elements from a newer
            // writer do not break the read.
            xmlReader.SkipToEndElement(XmlTagRoot);
        }

        /// <summary>
        /// Writes the contained data in the <see cref="XmlWriter "/> at its current position.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Author is a public field, so it can be set to null. This assert fails early instead
            // of letting a null reference occur in the write.
            Asserter.AssertIsNotNull("Author", Author);
            Author.WriteFullXml(xmlWriter);
            xmlWriter.WriteOptionalElement(XmlTag.EventOrigin, Origin);
            xmlWriter.WriteOptionalElement(XmlTag.EventType, Type);
            xmlWriter.WriteOptionalElement(XmlTag.Code, Code);
            xmlWriter.WriteOptionalElement(XmlTag.Description, Description);
            xmlWriter.WriteOptionalElement(XmlTag.Note, this.Note);
            // Only the local date-time properties are serialized. The Utc variants are not written
            // and stay null after a round trip.
            xmlWriter.WriteOptionalElement(XmlTag.CreatedDateTime, CreatedDateTime);
            xmlWriter.WriteOptionalElement(XmlTag.ManualDateTime, ManualDateTime);
            xmlWriter.WriteOptionalElement(XmlTag.LastUpdatedDateTime, LastUpdatedDateTime);
            xmlWriter.WriteOptionalElement(XmlTag.Active, Active);
        }

        #endregion
    }
}
