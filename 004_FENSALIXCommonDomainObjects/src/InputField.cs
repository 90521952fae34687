/*
 * Describes one configurable input field: its category, key, display name and path, who requires
 * it, its data type and optional validation limits. It converts the field to and from XML through
 * the XmlConvertableBase overrides. ReadXml and WriteXml walk the same element list in the same
 * order, marking each element required or optional, so a document written by one can be read by
 * the other. A field counts as required when either the system flag or the company flag is set.
 * ModifiedDateTime is kept in memory only, because neither XML method touches it.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class InputField : XmlConvertableBase
    {
        private int _id;
        private int _categoryID;
        private string _key;
        private string _name;
        private string _path;
        private string _description;
        /// <summary>
        /// The two requirement flags are stored apart and only combined in IsRequired, so each can
        /// be set or cleared on its own.
        /// </summary>
        private bool _isSystemRequired;
        private bool _isCompanyRequired;
        private InputFieldDataType _dataType;

        /// <summary>
        /// The validation settings are all optional, and the nullable types let each bound be
        /// absent independently of the others.
        /// </summary>
        private string _validationRegex;
        private decimal? _minimumValue;
        private decimal? _maximumValue;
        private int? _minimumLength;
        private int? _maximumLength;
        private string _validationErrorMessage;
        private DateTime _modifiedDateTime;

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public int CategoryID
        {
            get { return _categoryID; }
            set { _categoryID = value; }
        }
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// True when either flag is set; for example, system false and company true gives true.
        /// There is no setter, so change one of the two flags instead.
        /// </summary>
        public bool IsRequired
        {
        	get { return _isSystemRequired || _isCompanyRequired; }
        }

        public bool IsSystemRequired
        {
            get { return _isSystemRequired; }
            set { _isSystemRequired = value; }
        }

        public bool IsCompanyRequired
        {
        	get { return _isCompanyRequired; }
        	set { _isCompanyRequired = value; }	
        }

        public InputFieldDataType DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        public string ValidationRegex
        {
            get { return _validationRegex; }
            set { _validationRegex = value; }
        }

        public decimal? MinimumValue
        {
            get { return _minimumValue; }
            set { _minimumValue = value; }
        }

        public decimal? MaximumValue
        {
            get { return _maximumValue; }
            set { _maximumValue = value; }
        }

        public int? MaximumLength
        {
            get { return _maximumLength; }
            set { _maximumLength = value; }
        }

        public int? MinimumLength
        {
            get { return _minimumLength; }
            set { _minimumLength = value; }
        }

        public string ValidationErrorMessage
        {
            get { return _validationErrorMessage; }
            set { _validationErrorMessage = value; }
        }
        public DateTime ModifiedDateTime
        {
            get { return _modifiedDateTime; }
            set { _modifiedDateTime = value; }
        }

        public override string XmlTagRoot
        {
            get { return InputField.XmlTag.Root; }
        }

        /// <summary>
        /// Reads child elements in the exact order WriteXml writes them, so the caller must have
        /// the reader positioned at the id element. The optional readers return nullable values
        /// that go straight into the nullable fields, so missing optional elements leave those
        /// fields empty.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            _id = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ID);

            _categoryID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.CategoryID);

            _key = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Key);

            _name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
            _path = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Path);

            _description = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Description);

            _isSystemRequired = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.SystemRequired);

            // The company flag comes from the companyRequired tag, which is held in the constant
            // named RepairerRequired.
            _isCompanyRequired = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.RepairerRequired);

            // The data type is stored as its numeric value because WriteXml casts it to int, so it
            // is read back by ID rather than by name. Renumbering InputFieldDataType changes what
            // existing documents mean.
            _dataType = XmlUtility.ReadRequiredElementAsEnumID<InputFieldDataType>(xmlReader, XmlTag.DataType);

            _validationRegex = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Regex);

            _minimumValue = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.MinimumValue);

            _maximumValue = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.MaximumValue);

            _minimumLength = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.MinimumLength);

            _maximumLength = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.MaximumLength);

            _validationErrorMessage = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ValidationErrorMessage);
        }
        

        /// <summary>
        /// Writes only child elements; no start or end element is written here.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, _id);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CategoryID, _categoryID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Key, _key);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, _name);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Path, _path);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Description, _description);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SystemRequired, _isSystemRequired);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairerRequired, _isCompanyRequired);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DataType, (int) _dataType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Regex, _validationRegex);
            // The nullable bounds go through the optional writer, so an unset bound need not
            // appear in the output.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MinimumValue, _minimumValue);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MaximumValue, _maximumValue);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MinimumLength, _minimumLength);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MaximumLength, _maximumLength);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ValidationErrorMessage, _validationErrorMessage);
        }

        #region xml tag

        /// <summary>
        /// Element names shared by ReadXml and WriteXml. Changing a value changes the XML format,
        /// so previously written documents no longer match.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "inputField";
            public const string ID = "id";
            public const string CategoryID = "catID";
            public const string Key = "key";

            public const string Name = "name";
            public const string Path = "path";
            public const string Description = "desc";
            public const string SystemRequired = "systemRequired";
            public const string RepairerRequired = "companyRequired";
            public const string DataType = "dataType";
            public const string Regex = "regex";
            public const string MinimumValue = "minValue";
            public const string MaximumValue = "maxValue";
            public const string MinimumLength = "minLength";
            public const string MaximumLength = "maxLength";
            public const string ValidationErrorMessage = "validationErrorMessage";
        } 
        #endregion
    }
}
