using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents a feedback object that gets saved in the DB repository.
    /// </summary>
    public sealed class Feedback : XmlConvertableBase
    {
        /// <summary>
        /// Priority of the feedback issue.
        /// </summary>
        /// <value>Priority of the feedback issue.</value>
        public FeedbackPriority Priority { get; set; }

        /// <summary>
        /// Feedback subject.
        /// </summary>
        /// <value>The subject.</value>
        public FeedbackSubject Subject { get; set; }

        /// <summary>
        /// Feedback status.
        /// </summary>
        /// <value>The status.</value>
        public FeedbackStatus Status { get; set; }

        /// <summary>
        /// Feedback description.
        /// </summary>
        /// <value>Description of the feedback issue.</value>
        public string Description { get; set; }

        #region XmlConvertableBase Members
        /// <summary>
        /// Gets the XML root tag of the serialized <see cref="Feedback"/>.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the entire state of the object from Xml using the XmlReader.
        /// </summary>
        /// <param name="xmlReader">The XmlReader.</param>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // The enums are stored as their integer values, not their names. Reordering or
            // renumbering the enum members changes the meaning of XML that is already stored. The
            // casts do not check that a value is defined, so unknown numbers pass through
            // unchanged.
            Priority = (FeedbackPriority)xmlReader.ReadRequiredElementAsInt32(XmlTag.Priority);
            Subject = (FeedbackSubject)xmlReader.ReadRequiredElementAsInt32(XmlTag.Subject);
            Status = (FeedbackStatus)xmlReader.ReadRequiredElementAsInt32(XmlTag.Status);
            // Description has no length check or trimming, and it is written as a required
            // element, so a null value depends on how WriteRequiredElement handles it.
            Description = xmlReader.ReadRequiredElement(XmlTag.Description);
        }

        /// <summary>
        /// Writes the entire state of the object to Xml using the XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter.</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.Priority, (int)Priority);
            xmlWriter.WriteRequiredElement(XmlTag.Subject, (int)Subject);
            xmlWriter.WriteRequiredElement(XmlTag.Status, (int)Status);
            xmlWriter.WriteRequiredElement(XmlTag.Description, Description);
        }

        private static class XmlTag
        {
            public const string Root = "feedback";
            public const string Priority = "priority";
            public const string Subject = "subject";
            public const string Status = "status";
            public const string Description = "description";
        }

        #endregion //XmlConvertableBase Members
    }
}
