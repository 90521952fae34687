using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Domain Entities - Note
    /// </summary>
    public class Note : XmlVersionConvertableBase, IWorkFileNote
    {
        private string _text;
        private NoteType _type;
        /// <summary>
        /// Defaults to the repair-facility note type. ReadXml switches it only for
        /// insurance-message categories.
        /// </summary>
        private IWorkFileNoteType _workFileNoteType = new RepairFacilityNoteType();
        private const string CustomerMessageLineText = "Customer Message: ";
        private const string ConversationGuidLineText = "Conv GUID: ";

        public Note()
        {
        }

        #region Properties

        /// <summary>
        /// ID of the note - required for update
        /// </summary>
        public long? ID
        {
            get;
            set;
        }

        /// <summary>
        /// RepairOrderID that this note belongs to
        /// </summary>
        public long RepairOrderID
        {
            get;
            set;
        }

        /// <summary>
        /// If this note is critical.
        /// </summary>
        public bool IsCritical
        {
            get;
            set;
        }

        /// <summary>
        /// The Datetime this note was created
        /// </summary>
        public DateTime CreatedDateTime
        {
            get;
            set;
        }

        /// <summary>
        /// The userID of the person that created this note
        /// </summary>
        public int CreatedByUserID
        {
            get;
            set;
        }

        /// <summary>
        /// CreatedByDisplayName
        /// </summary>
        public string CreatedByDisplayName
        {
            get;
            set;
        }

        /// <summary>
        /// the text
        /// </summary>
        public string Text
        {
            get { return _text; }
            set
            {
                // The value is trimmed before validation, so it must be 1 to 2000 characters after
                // trimming. Whitespace-only or null text is rejected.
                string trimmedValue = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("Text", trimmedValue, 1, 2000);
                _text = trimmedValue;
            }
        }

        public string TextWithoutUserMessageHeader
        {
            get
            {
                // The header is stripped only when both markers are present. For example, "Conv
                // GUID: g1 Customer Message: hello" gives "hello"; text with just one marker is
                // returned unchanged.
                if (!string.IsNullOrEmpty(Text) && Text.Contains(ConversationGuidLineText) && Text.Contains(CustomerMessageLineText))
                {
                    // Cuts at the first "Customer Message: " and keeps everything after it,
                    // trimmed.
                    return Text.Substring(Text.IndexOf(CustomerMessageLineText) + CustomerMessageLineText.Length).SafeTrim();
                }
                return Text;
            }
        }

        /// <summary>
        /// NoteType
        /// Higher level categories are derived from the type.
        /// </summary>
        public NoteType Type
        {
            get { return _type; }
            set
            {
                Asserter.AssertIsNotNull("Type", value);
                _type = value;
            }
        }

        public IWorkFileNoteType WorkFileNoteType
        {
            get { return _workFileNoteType; }
        }

        #endregion

        #region XmlConvertableBase Member

        private class XmlTag
        {
            public const string Root = "note";
            public const string ID = "id";
            public const string RepairOrderID = "repairOrderID";
            public const string Critical = "critical";
            public const string CreatedDateTime = "createdDateTime";
            public const string CreatedByDisplayName = "createdByDisplayName";
            public const string CreatedByUserID = "createdByUserID";
            public const string Text = "text";
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Retrieves the data from the XML reader and populated the object's properties
        /// </summary>
        /// <param name="xmlReader">The XML reader to pull the data from to populate the object's properties</param>
        /// <param name="versionNumber">version number used to determined which xml version this is.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The elements are read in exactly the order WriteXml emits them. Reordering either
            // side breaks round-tripping.
            ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ID);
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            IsCritical = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.Critical);
            CreatedByDisplayName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CreatedByDisplayName);
            CreatedByUserID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.CreatedByUserID);
            CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            // Goes through the Text setter, so incoming text is trimmed and length-checked as
            // well.
            Text = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Text);

            // A fresh NoteType is created so that values from a previous read on this instance do
            // not carry over.
            this.Type = new NoteType();
            Type.ReadFullXml(xmlReader, versionNumber);
            // The category read from the XML decides the work-file note type; insurance messages
            // get their own type.
            if (Type.CategoryType == NoteCategoryType.InsuranceMessage)
            {
                _workFileNoteType = new InsuranceMessageRepairFacilityNoteType();
            }
        }

        /// <summary>
        /// Writes this object as xml to the XmlWriter
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to write this object to</param>
        /// <param name="versionNumber">version number used to determined which xml version this is.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Critical, IsCritical);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedByDisplayName, CreatedByDisplayName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedByUserID, CreatedByUserID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, CreatedDateTime);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Text, Text);

            // Type must be set before writing, since the note type element follows the text.
            Asserter.AssertIsNotNull("Type", Type);
            Type.WriteFullXml(xmlWriter, versionNumber);
        }

        #endregion
    }
}
