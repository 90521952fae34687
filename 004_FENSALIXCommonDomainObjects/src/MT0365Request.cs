/*
 * Carries an optional follow-up date and a nested Note as XML. The date element comes first and
 * the note's own full XML follows it, in both read and write.
 */
namespace FENSALIX.Common.DomainObjects
{
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;
    using System;
    using System.Xml;

    public sealed class MT0365Request : XmlConvertableBase
    {
        /// <summary>
        /// Note is created up front because ReadXml fills the existing Note in place rather than
        /// replacing it.
        /// </summary>
        public MT0365Request()
        {
            this.Note = new Note();
        }

        /// <summary>
        /// The note is stored as given. WriteXml calls into it, so it should be non-null before
        /// writing.
        /// </summary>
        public MT0365Request(DateTime? followUpDate, Note note)
        {
            FollowUpDate = followUpDate;
            this.Note = note;
        }

        public DateTime? FollowUpDate { get; private set; }

        public Note Note { get; private set; }

        #region XmlConvertableBase Implementation

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // The date must be read before the note to match the order WriteXml writes them.
            FollowUpDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.FollowUpDate);
            Note.ReadFullXml(xmlReader);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FollowUpDate, FollowUpDate);
            Note.WriteFullXml(xmlWriter);
        }

        #endregion

        #region XmlTag Helper Class

        private sealed class XmlTag
        {
            public const string Root            = "mt0365Request";
            public const string FollowUpDate    = "followUpDate";
        }

        #endregion
    }
}
