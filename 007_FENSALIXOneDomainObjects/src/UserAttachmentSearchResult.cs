/*
 * Describes one attachment found by a user attachment search and serializes it to and from XML.
 * Its values are read-only from outside. They come either from the full constructor or from
 * ReadXml, which writes the backing fields directly, and WriteXml emits those same fields. The
 * attachment type travels as a byte rather than by enum name. The file name and the notes are the
 * only optional elements.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public class UserAttachmentSearchResult : XmlConvertableBase
    {
        private static class XmlTag
        {                                                            
            public const string Root = "userAttachmentSearchResult";
            public const string ID = "id";
            public const string Type = "type";
            public const string OriginalFileName = "originalFileName";
            public const string UserName = "userName";
            public const string CreatedDateTime = "createdDateTime";
            public const string CompanyName = "companyName";
            public const string Notes = "notes";            
        }

        #region Constructors

        /// <summary>
        /// Leaves every field at its default, so only ReadXml can give such an instance values.
        /// </summary>
        public UserAttachmentSearchResult()
        {
        }

        /// <summary>
        /// Copies each argument into its backing field with no checks, so null names or notes pass
        /// through as given.
        /// </summary>
        public UserAttachmentSearchResult(int id, UserAttachmentType type, string originalFileName, string userName, DateTime createdDateTime, string companyName, string notes)
        {
            _id = id;
            _type = type;
            _originalFileName = originalFileName;
            _userName = userName;
            _createdDateTime = createdDateTime;
            _companyName = companyName;
            _notes = notes;
        }

        #endregion

        #region Properties
       
        /// <summary>
        /// The properties expose getters only; values are assigned through the fields in the
        /// constructor and in ReadXml.
        /// </summary>
        private int _id;
        public int ID
        {
            get
            {
                return _id;
            }
        }

        private UserAttachmentType _type;
        public UserAttachmentType Type
        {
            get
            {
                return _type;
            }
        }

        private string _originalFileName;
        public string OriginalFileName
        {
            get 
            { 
                return _originalFileName; 
            }
        }
        
        private string _userName;
        public string UserName
        {
            get
            {
                return _userName;
            }
        }

        private DateTime _createdDateTime;
        public DateTime CreatedDateTime
        {
            get
            {
                return _createdDateTime;
            }
        }

        private string _companyName;
        public string CompanyName
        {
            get
            {
                return _companyName;
            }
        }

        private string _notes;
        public string Notes
        {
            get
            {
                return _notes;
            }
        }

        #endregion
        #region IXmlConvertable Members

        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            _id = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ID);
            // The type is stored as a byte and cast back to UserAttachmentType. A C# cast does no
            // range check, so any byte yields an enum value even if no member has that number. For
            // example, a stored 2 becomes whichever member has the value 2, so renumbering the
            // enum changes what existing XML means.
            _type = (UserAttachmentType) XmlUtility.ReadRequiredElementAsByte(xmlReader, XmlTag.Type);
            // OriginalFileName and Notes are optional, while the user name, creation time and
            // company name are required, matching WriteXml.
            _originalFileName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OriginalFileName);
            _userName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.UserName);
            _createdDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            _companyName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CompanyName);
            _notes = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Notes);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, _id);
            // The enum is cast to byte for writing, the inverse of the cast in ReadXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Type, (byte)_type);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OriginalFileName, _originalFileName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UserName, _userName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, _createdDateTime);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CompanyName, _companyName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Notes, _notes);
        }

        /// <summary>
        /// Root element name for this type, taken from the same XmlTag class as the child element
        /// names.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        #endregion
    }
}
