using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;
using System.IO;


namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
    /// This class represents a user attachment to be uploaded.
	/// </summary>
	public class UserAttachmentUpload : XmlConvertableBase
	{
		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public UserAttachmentUpload(){}

		/// <summary>
		/// Constructor to fill out the details of a new UserAttachment.
		/// </summary>
		/// <param name="originalFileName"></param>
		/// <param name="type"></param>
		/// <param name="attachment"></param>
		/// <param name="notes"></param>
		public UserAttachmentUpload( string originalFileName, UserAttachmentType type, byte[] attachment, string notes )
		{
			_originalFileName = originalFileName;
			_type = type;
			_attachment = attachment;
			_notes = notes;
		}
        #endregion
        #region Private Fields

        private string _originalFileName;
        private UserAttachmentType _type;
        private byte[] _attachment;
        private string _notes;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the OriginalFileName.
        /// </summary>
        public string OriginalFileName
        {
            get { return _originalFileName; }
        }

        /// <summary>
        /// Gets the Extension.
        /// </summary>
        public string Extension
        {
            get 
            {
                // Path.GetExtension includes the leading dot, which Substring removes. For
                // example, "photo.jpg" becomes "jpg". A name without an extension gives an empty
                // string.
                string extension = Path.GetExtension( _originalFileName );
                return ( !string.IsNullOrEmpty( extension ) ) ? extension.Substring( 1 ) : string.Empty; 
            }
        }

        /// <summary>
        /// Gets the Type.
        /// </summary>
        public UserAttachmentType Type
        {
            get { return _type; }
        }

        /// <summary>
        /// Gets the Attachment.
        /// </summary>
        public byte[] Attachment
        {
            get { return _attachment; }
        }

        /// <summary>
        /// Gets the Notes.
        /// </summary>
        public string Notes
        {
            get { return _notes; }
        }
        #endregion

        #region XmlConvertableBase Implementation

        private static class XmlTag
        {
            public const string Root = "userAttachmentUpload";
            public const string OriginalFileName = "originalFileName";
            public const string Type = "type";
            public const string Attachment = "attachment";
            public const string Notes = "notes";
        }

        /// <summary>
        /// XML Namespace for the UserAttachmentUpload
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Read all the XML data for a UserAttachmentUpload.
        /// </summary>
        /// <param name="xmlReader"></param>
        public override void ReadXml( System.Xml.XmlReader xmlReader )
        {
            _originalFileName = XmlUtility.ReadRequiredElement( xmlReader, XmlTag.OriginalFileName );
            // The type travels as a single byte, so UserAttachmentType values must fit in a byte
            // to round-trip.
            _type = (UserAttachmentType)XmlUtility.ReadRequiredElementAsByte( xmlReader, XmlTag.Type );
            _attachment = XmlUtility.ReadRequiredElementAsByteArray( xmlReader, XmlTag.Attachment );
            _notes = XmlUtility.ReadRequiredElement( xmlReader, XmlTag.Notes );
        }

        /// <summary>
        /// Write the XML for a UserAttachmentUpload.
        /// </summary>
        /// <param name="xmlWriter"></param>
        public override void WriteXml( System.Xml.XmlWriter xmlWriter )
        {
            XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.OriginalFileName, _originalFileName );
            // Written as a byte to match the byte read in ReadXml.
            XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.Type, (byte)_type );
            XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.Attachment, _attachment );
            XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.Notes, _notes );
        }
        #endregion
    }
}
