using System;
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;
using System.Xml.Linq;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This class represents an attachment header in the FENSALIX WorkFileManager system.
    /// It can be filled with data either from a gateway call, from serialized XML or from 
    /// a file being selected locally that has not yet been uploaded to a gateway WorkFileManager
    /// attachments service.
    /// </summary>
    public class AttachmentHeader : XmlVersionConvertableBase
    {
        private string _description;
        private string _notes;
        private string _estimateVersion;
        private string _internalAttachmentTypeCode;
        private long? _invoiceID;
        private long? _creditMemoID;
        private long? _customerPaymentID;

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public AttachmentHeader() { }

        /// <summary>
        /// This convenience constructor gets filled when an attachment header is built either from
        /// performing a gateway call to getAttachmentHeaders, or from reading serialized XML from
        /// a cross application call, i.e. a domain object was serialized and passed over a service
        /// between bodyshop->gateway, or system attachment (photo) from within gateway.
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="isPhoto"></param>
        /// <param name="hasThumbnail"></param>
        /// <param name="originalFileName"></param>
        /// <param name="extension"></param>
        /// <param name="description"></param>
        public AttachmentHeader( Guid guid, bool isPhoto, bool hasThumbnail, string originalFileName, string extension, string description ) 
            : this( guid, isPhoto, hasThumbnail, originalFileName, extension, description, null )
        {
        }

        /// <summary>
        /// This convenience constructor gets filled when an attachment header is built either from
        /// performing a gateway call to getAttachmentHeaders, or from reading serialized XML from
        /// a cross application call, i.e. a domain object was serialized and passed over a service
        /// between bodyshop->gateway, or system attachment (photo) from within gateway.
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="isPhoto"></param>
        /// <param name="hasThumbnail"></param>
        /// <param name="originalFileName"></param>
        /// <param name="extension"></param>
        /// <param name="description"></param>
        /// <param name="notes"></param>
        public AttachmentHeader( Guid guid, bool isPhoto, bool hasThumbnail, string originalFileName, string extension, string description, string notes ) 
            : this( guid, isPhoto, hasThumbnail, originalFileName, extension, description, notes, null ){ }

        /// <summary>
        /// This convenience constructor gets filled when an attachment header is built either from
        /// performing a gateway call to getAttachmentHeaders, or from reading serialized XML from
        /// a cross application call, i.e. a domain object was serialized and passed over a service
        /// between bodyshop->gateway, or system attachment (photo) from within gateway.
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="isPhoto"></param>
        /// <param name="hasThumbnail"></param>
        /// <param name="originalFileName"></param>
        /// <param name="extension"></param>
        /// <param name="description"></param>
        /// <param name="notes"></param>
        /// <param name="createDate"></param>
        public AttachmentHeader( Guid guid, bool isPhoto, bool hasThumbnail, string originalFileName, string extension, string description, string notes, DateTime? createDate )
        {
            Guid = guid;
            IsPhoto = isPhoto;
            HasThumbnail = hasThumbnail;
            OriginalFileName = originalFileName;
            Extension = extension;
            Description = description;
            Notes = notes;
            CreateDate = createDate;
            // Runs after every field above is set, because AttachToWorkFileAllowed reads IsPhoto
            // and Extension. A new header has no type code and no document IDs yet, so only photo
            // and pdf status decide the tag. A "jpg" photo gets IncludeWithWorkFile. A "PDF" file
            // is allowed on a work file but still starts as InternalOnly.
            TagType = AttachToWorkFileAllowed && !IsPdfDocument ? AttachmentHeaderTagType.IncludeWithWorkFile : AttachmentHeaderTagType.InternalOnly;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// The Unique ID to identify the attachment in WorkFileManager.
        /// </summary>
        public Guid Guid { get; private set; }

        /// <summary>
        /// If true, the attachment must exist and may be previewed directly with a html img tag, as it is a photo of a web
        /// compliant image type (such as jpg or gif).
        /// </summary>
        public bool IsPhoto { get; private set; }

        /// <summary>
        /// If true, the attachment also has an image thumbnail of IsPhoto is true.
        /// </summary>
        public bool HasThumbnail { get; private set; }

        /// <summary>
        /// The original filename for this attachment, when uploaded into WorkFileManager.
        /// </summary>
        public string OriginalFileName { get; private set; }

        /// <summary>
        /// The file extension for the attachment.
        /// </summary>
        public string Extension { get; private set; }

        /// <summary>
        /// If HasThumbnail is true, this property represents whether the thumbnail file actually exists
        /// in the file system.
        /// </summary>
        public bool IsThumbnailFound { get; set; }

        /// <summary>
        /// A description of the attachment, capped at 100 characters.
        /// </summary>
        public string Description
        {
            get { return _description; }
            set
            {
                // The value is trimmed before the length check, so surrounding whitespace does not
                // count toward the 100 character cap. The minimum length is 0, so an empty
                // description passes.
                string description = StringUtility.GetTrimmedString( value );
                Asserter.AssertIsValidString( "Description", description, 0, 100, true );
                _description = description;
            }
        }

        /// <summary>
        /// The extended notes for the attachment (1000 characters).
        /// Unlike Description field, this is optional (may be null).
        /// </summary>
        public string Notes
        {
            get { return _notes; }
            set
            {
                // The value is trimmed before the check against the 1000 character cap.
                string notes = StringUtility.GetTrimmedString( value );
                Asserter.AssertIsValidString( "Notes", notes, 0, 1000, true );
                _notes = notes;
            }
        }

        /// <summary>
        /// If true then this photo was marked as a primary estimate photo, which is optional for an Estimate;
        /// This value will be null if not applicable.
        /// </summary>
        public bool? IsPrimary { get; set; }

        /// <summary>
        /// The assigned estimate version name, usually "ALT", "ADJ", "EST" and which will be reflected on the report generated.
        /// If this value is null or empty then it will use the Estimate version default.
        /// </summary>
        public string EstimateVersion
        {
            get { return _estimateVersion; }
            set
            {
                // The value is trimmed before the check, so at most three characters remain, as in
                // "EST".
                string estimateVersion = StringUtility.GetTrimmedString( value );
                Asserter.AssertIsValidString( "EstimateVersion", estimateVersion, 0, 3 , true );
                _estimateVersion = estimateVersion;
            }
        }

        /// <summary>
        /// The assigned internal attachment type code for this attachment, if applicable.
        /// NOTE - setting this value will automatically set tagType to internalOnly, unless the typecode
        /// is "V" (video), in which case tagType will be inferred.
        /// </summary>
        public string InternalAttachmentTypeCode
        {
            get { return _internalAttachmentTypeCode; }
            set
            {
                _internalAttachmentTypeCode = value;
                // Any code other than "V" forces InternalOnly and is refused once the attachment
                // has been sent externally. Clearing the code later does not restore the earlier
                // TagType.
                if ( !String.IsNullOrEmpty( _internalAttachmentTypeCode ) && _internalAttachmentTypeCode != "V" )
                {
                    Asserter.Assert( !IsSentExternally, "Attachment with type code already sent to insurance" );
                    TagType = AttachmentHeaderTagType.InternalOnly;
                }
            }
        }

        /// <summary>
        /// The assigned invoice ID corresponding to this attachment, if applicable.
        /// null indicates the attachment is not related to an invoice.
        /// NOTE - setting this value will automatically set tagType to internalOnly
        /// </summary>
        public long? InvoiceID
        {
            get { return _invoiceID; }
            set
            {
                _invoiceID = value;
                // Only a non-null ID changes TagType. Setting the ID back to null leaves TagType
                // as InternalOnly.
                if ( _invoiceID.HasValue )
                {
                    TagType = AttachmentHeaderTagType.InternalOnly;
                }
            }
        }

        /// <summary>
        /// The assigned credit memo ID corresponding to this attachment, if applicable.
        /// null indicates the attachment is not related to a credit memo.
        /// NOTE - setting this value will automatically set tagType to internalOnly
        /// </summary>
        public long? CreditMemoID
        {
            get { return _creditMemoID; }
            set
            {
                _creditMemoID = value;
                // Only a non-null ID changes TagType. Setting the ID back to null leaves TagType
                // as InternalOnly.
                if ( _creditMemoID.HasValue )
                {
                    TagType = AttachmentHeaderTagType.InternalOnly;
                }
            }
        }

        /// <summary>
        /// The assigned customer payment ID corresponding to this attachment, if applicable.
        /// null indicates the attachment is not related to a customer payment (check).
        /// NOTE - setting this value will automatically set tagType to internalOnly
        /// </summary>
        public long? CustomerPaymentID
        {
            get { return _customerPaymentID; }
            set
            {
                _customerPaymentID = value;
                // Only a non-null ID changes TagType. Setting the ID back to null leaves TagType
                // as InternalOnly.
                if ( _customerPaymentID.HasValue )
                {
                    TagType = AttachmentHeaderTagType.InternalOnly;
                }
            }
        }

        /// <summary>
        /// If IsPhoto is true, this property indicates the attachment image data has actually been loaded into the object.
        /// </summary>
        public bool ImageIsLoaded { get; set; }

        /// <summary>
        /// If not null, describes the type of this attachment header, which indicates whether or not the attachment can be
        /// included with a work file (or other documents).
        /// NOTE - this property will be set on creation based on whether or not the
        /// file type is web compatible (photo) and or pdf, as these are the two
        /// main permitted attachment types to be included in Work Files and Digital Reports.
        /// A non-photo or non-pdf would be the default value of internalOnly with
        /// no further changes to this property unless the file is set with an internal attachment
        /// type code.
        /// </summary>
        public AttachmentHeaderTagType? TagType { get; set; }

        /// <summary>
        /// The attachment classification used when the photo was taken.
        /// </summary>
        public AttachmentClassification? Classification { get; set; }

        /// <summary>
        /// Uploaded size of the attachment in kilobytes.
        /// </summary>
        public Int16? AttachmentSizeKB { get; set; }

        /// <summary>
        /// The create date and time of the attachment.
        /// </summary>
        public DateTime? CreateDate { get; set; }

        /// <summary>
        /// Determines whether or not the associated attachment may be edited, converted or annotated.
        /// </summary>
        public bool IsEditable { get; set; }

        /// <summary>
        /// Determines whether or not the associated attachment may be deleted.
        /// </summary>
        public bool IsDeletable { get; set; }

        /// <summary>
        /// This attachment has been marked for a public report from the portal.
        /// </summary>
        public bool IsPublic { get; set; }

        /// <summary>
        /// If sent externally this flag will mark this attachment so it can not be edited, deleted,
        /// and marked with an internal attachment type code.
        /// </summary>
        public bool IsSentExternally { get; set; }

        /// <summary>
        /// This repair phase use for supporting an attachment creation.
        /// </summary>
        public string RepairPhaseName { get; set; }

        /// <summary>
        /// Indicates whether or not this attachment has been attached to an information only document (invoice, credit memo, customer payment)
        /// </summary>
        public bool IsDocumentAttachment
        {
            get { return InvoiceID != null || CreditMemoID != null || CustomerPaymentID != null; }
        }

        /// <summary>
        /// Indicates whether or not the attachment is a pdf document, based on its file extension.
        /// </summary>
        public bool IsPdfDocument
        {
            get { return String.Compare( Extension, "pdf", StringComparison.OrdinalIgnoreCase ) == 0; }
        }

        /// <summary>
        /// This flag is called in many places more than it should, so it is encapsulated
        /// in a property here to take care of the complicated logic.  This cumbersome
        /// logic doubles as business logic for what is allowed to get included in
        /// digital reports.
        /// NOTE - attaching an attachment is same as the concept of making it editable
        /// NOTE - additionally, simply make sure that the attachment is not a granted 'read-only' attachment (i.e. LogoURL as of v2.0.9)
        /// </summary>
        public bool AttachToWorkFileAllowed
        {
            get
            {
                if ( !IsDocumentAttachment )
                {
                    // A "V" code counts the same as no code. Any other code blocks attaching, as
                    // does a file that is neither a photo nor a pdf.
                    return IsPhoto || IsPdfDocument ? String.IsNullOrEmpty( InternalAttachmentTypeCode ) || InternalAttachmentTypeCode == "V" : false;
                }
                return false;
            }
        }

        /// <summary>
        /// This simple read-only property should be checked by any consumer of this class if
        /// they intend to show the NotifyAttachment screen upon app deactivation, assuming AttachToWorkFileAllowed is true.
        /// </summary>
        public bool IsExternalSendNecessary
        {
            // A null TagType is treated as InternalOnly here, so a header with no tag never
            // reports that an external send is needed.
            get { return AttachToWorkFileAllowed && TagType.GetValueOrDefault( AttachmentHeaderTagType.InternalOnly ) == AttachmentHeaderTagType.IncludeWithWorkFile && !IsSentExternally; }
        }

        /// <summary>
        /// This fields shows the attachment display index. (used for attachment sort ordering, WB only)
        /// </summary>
        public Int16? DisplayIndex { get; set; }

        /// <summary>
        /// Used for views in Quamevia admin portal & desktop to support the display of Attachment Pathway information.
        /// </summary>
        public XElement ImageNodePathwaysXml { get; set; }

        #endregion

        #region XmlVersionConvertableBase Implementation

        private static class XmlTag
        {
            public const string Root = "attachment";
            public const string Guid = "guid";
            public const string IsPhoto = "isPhoto";
            public const string HasThumbnail = "hasThumbnail";
            public const string OriginalFileName = "originalFileName";
            public const string Extension = "extension";
            public const string Description = "description";
            public const string Notes = "notes";
            public const string IsPrimary = "isPrimary";
            public const string EstimateVersion = "estimateVersion";
            public const string AttachmentHeaderTagType = "attachmentHeaderTagType";
            public const string AttachmentClassification = "classification";
            public const string AttachmentSizeKB = "attachmentSizeKB";
            public const string CreateDate = "createDate";
            public const string IsEditable = "isEditable";
            public const string IsDeletable = "isDeletable";
            public const string IsPublic = "isPublic";
            public const string RepairPhaseName = "repairPhaseName";
            public const string InternalAttachmentTypeCode = "internalAttachmentTypeCode";
            public const string InvoiceID = "invoiceID";
            public const string CreditMemoID = "creditMemoID";
            public const string CustomerPaymentID = "customerPaymentID";
            public const string IsSentExternally = "isSentExternally";
            public const string DisplayIndex = "displayIndex";
        }

        /// <summary>
        /// XML Namespace for the AttachmentHeader
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Read all the XML data for an AttachmentHeader.
        /// </summary>
        /// <param name="xmlReader"></param>
        /// <param name="versionNumber"></param>
        public override void ReadXml( XmlReader xmlReader, int versionNumber )
        {
            Guid = XmlUtility.ReadRequiredElementAsGuid( xmlReader, XmlTag.Guid );
            IsPhoto = XmlUtility.ReadRequiredElementAsBoolean( xmlReader, XmlTag.IsPhoto );
            HasThumbnail = XmlUtility.ReadRequiredElementAsBoolean( xmlReader, XmlTag.HasThumbnail );
            OriginalFileName = XmlUtility.ReadRequiredElement( xmlReader, XmlTag.OriginalFileName );
            Extension = XmlUtility.ReadRequiredElement( xmlReader, XmlTag.Extension );
            Description = XmlUtility.ReadRequiredElement( xmlReader, XmlTag.Description );
            Notes = XmlUtility.ReadRequiredElement( xmlReader, XmlTag.Notes );
            IsPrimary = XmlUtility.ReadOptionalElementAsBoolean( xmlReader, XmlTag.IsPrimary );
            EstimateVersion = XmlUtility.ReadOptionalElement( xmlReader, XmlTag.EstimateVersion );
            // TagType is read before the type code and the document IDs. Their setters below may
            // then overwrite it with InternalOnly, so moving this line changes the resulting tag.
            TagType = XmlUtility.ReadOptionalElementAsEnumID<AttachmentHeaderTagType>( xmlReader, XmlTag.AttachmentHeaderTagType );

            byte? classification = XmlUtility.ReadOptionalElementAsByte( xmlReader, XmlTag.AttachmentClassification );
            // The byte is cast straight to the enum with no range check.
            Classification = classification.HasValue ? (AttachmentClassification?) classification.GetValueOrDefault() : null;

            AttachmentSizeKB = XmlUtility.ReadOptionalElementAsInt16( xmlReader, XmlTag.AttachmentSizeKB );
            CreateDate = XmlUtility.ReadOptionalElementAsDateTime( xmlReader, XmlTag.CreateDate );
            // A missing element yields true, so older payloads keep their attachments editable and
            // deletable.
            IsEditable = XmlUtility.ReadOptionalElementAsBoolean( xmlReader, XmlTag.IsEditable ) ?? true; // defaults to true for older callers, otherwise read value
            IsDeletable = XmlUtility.ReadOptionalElementAsBoolean( xmlReader, XmlTag.IsDeletable ) ?? true; // defaults to true for older callers, otherwise read value
            IsPublic = XmlUtility.ReadOptionalElementAsBoolean( xmlReader, XmlTag.IsPublic ) ?? false;
            RepairPhaseName = XmlUtility.ReadOptionalElement( xmlReader, XmlTag.RepairPhaseName );
            // IsSentExternally is only read further down, so the setter's assertion sees its
            // current value while this runs. Moving the IsSentExternally read above this line
            // would make the assertion fire for sent attachments that carry a type code.
            InternalAttachmentTypeCode = XmlUtility.ReadOptionalElement( xmlReader, XmlTag.InternalAttachmentTypeCode );
            InvoiceID = XmlUtility.ReadOptionalElementAsInt64( xmlReader, XmlTag.InvoiceID );
            CreditMemoID = XmlUtility.ReadOptionalElementAsInt64( xmlReader, XmlTag.CreditMemoID );
            CustomerPaymentID = XmlUtility.ReadOptionalElementAsInt64( xmlReader, XmlTag.CustomerPaymentID );
            IsSentExternally = XmlUtility.ReadOptionalElementAsBoolean( xmlReader, XmlTag.IsSentExternally ) ?? false;
            DisplayIndex = XmlUtility.ReadOptionalElementAsInt16( xmlReader, XmlTag.DisplayIndex );
        }

        /// <summary>
        /// Write the XML for an AttachmentHeader.
        /// </summary>
        /// <param name="xmlWriter"></param>
        /// <param name="versionNumber"></param>
        public override void WriteXml( XmlWriter xmlWriter, int versionNumber )
        {
            XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.Guid, Guid );
            XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.IsPhoto, IsPhoto );
            XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.HasThumbnail, HasThumbnail );
            XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.OriginalFileName, OriginalFileName );
            XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.Extension, Extension );
            // The backing fields hold the same trimmed values the properties return.
            XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.Description, _description );
            XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.Notes, _notes );
            XmlUtility.WriteOptionalElement( xmlWriter, XmlTag.IsPrimary, IsPrimary );
            XmlUtility.WriteOptionalElement( xmlWriter, XmlTag.EstimateVersion, _estimateVersion );
            // The enum is written as its integer ID, which ReadOptionalElementAsEnumID reads back.
            XmlUtility.WriteOptionalElement( xmlWriter, XmlTag.AttachmentHeaderTagType, (int?) TagType );
            // The elements that take versionNumber are gated per serialization version. Element
            // order here must match the order of reads in ReadXml.
            XmlUtility.WriteOptionalElementVersionXml( xmlWriter, XmlTag.AttachmentClassification, versionNumber, 26, (byte?) Classification );
            XmlUtility.WriteOptionalElement( xmlWriter, XmlTag.AttachmentSizeKB, AttachmentSizeKB );
            XmlUtility.WriteOptionalElement( xmlWriter, XmlTag.CreateDate, CreateDate );
            XmlUtility.WriteRequiredElementVersionXml( xmlWriter, XmlTag.IsEditable, versionNumber, 2, IsEditable );
            XmlUtility.WriteRequiredElementVersionXml( xmlWriter, XmlTag.IsDeletable, versionNumber, 2, IsDeletable );
            XmlUtility.WriteRequiredElementVersionXml( xmlWriter, XmlTag.IsPublic, versionNumber, 10, IsPublic );
            XmlUtility.WriteRequiredElementVersionXml( xmlWriter, XmlTag.RepairPhaseName, versionNumber, 10, RepairPhaseName );
            XmlUtility.WriteOptionalElementVersionXml( xmlWriter, XmlTag.InternalAttachmentTypeCode, versionNumber, 2, InternalAttachmentTypeCode );
            XmlUtility.WriteOptionalElementVersionXml( xmlWriter, XmlTag.InvoiceID, versionNumber, 3, InvoiceID );
            XmlUtility.WriteOptionalElementVersionXml( xmlWriter, XmlTag.CreditMemoID, versionNumber, 3, CreditMemoID );
            XmlUtility.WriteOptionalElementVersionXml( xmlWriter, XmlTag.CustomerPaymentID, versionNumber, 14, CustomerPaymentID );
            XmlUtility.WriteOptionalElementVersionXml( xmlWriter, XmlTag.IsSentExternally, versionNumber, 3, (bool?) IsSentExternally );
            XmlUtility.WriteOptionalElementVersionXml( xmlWriter, XmlTag.DisplayIndex, versionNumber, 13, DisplayIndex );
        }

        #endregion
    }
}
