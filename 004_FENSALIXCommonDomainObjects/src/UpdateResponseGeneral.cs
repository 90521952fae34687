using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This is a general object for adding to a response object for all of the Pathways updates. 
    /// Currently this contains information about whether the request was successful, as well as information about
    /// the lastModifier and modifiedDateTime of the data on the server in cases where the client's data was out of date.
    /// </summary>
    public class UpdateResponseGeneral : XmlVersionConvertableBase
    {
        #region Private Members

        /// <summary>Whether or not the request was successful.</summary>
        private UpdateResult _result;

        /// <summary>The last modifier of the latest data.</summary>
        private User _lastModifier;

        /// <summary>The date/time the latest data was last modified.</summary>
        private DateTime? _modifiedDateTime;

        #endregion

        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public UpdateResponseGeneral()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public UpdateResponseGeneral(UpdateResult result)
            : this(result, null, DateTime.MinValue)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public UpdateResponseGeneral(UpdateResult result, User lastModifier, DateTime? modifiedDateTime)
        {
            // No arguments are validated; a null modifier and null date are allowed and later
            // written as absent optional elements.
            _result = result;
            _lastModifier = lastModifier;
            _modifiedDateTime = modifiedDateTime;
        }

        /// <summary>Whether or not the request was successful.</summary>
        public UpdateResult Result { get { return _result; } }

        /// <summary>The last modifier of the latest data.</summary>
        public User LastModifier { get { return _lastModifier; } }

        /// <summary>The date/time the latest data was last modified.</summary>
        public DateTime? ModifiedDateTime { get { return _modifiedDateTime; } }

        #endregion

        #region XmlConvertableBase Overrides

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Read order must match WriteXml: result, then lastModifier, then modifiedDateTime.
        /// UpdateResponse reads its own element after these.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // result
            _result = xmlReader.ReadRequiredElementAsEnumID<UpdateResult>(XmlTag.Result);

            // lastModifier
            _lastModifier = xmlReader.ReadOptionalElement<User>(XmlTag.LastModifier);

            // modifiedDateTime
            _modifiedDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.ModifiedDateTime);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // result
            xmlWriter.WriteRequiredElement(XmlTag.Result, (Byte)_result);

            // lastModifier
            xmlWriter.WriteOptionalElement(XmlTag.LastModifier, _lastModifier);

            // modifiedDateTime
            xmlWriter.WriteOptionalElement(XmlTag.ModifiedDateTime, _modifiedDateTime);
        }

        #endregion

        /// <summary>
        /// Object for collecting string constants. (So they don't need to clutter the rest of the file.)
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "updateResponseGeneral";
            public const string Result = "result";
            public const string LastModifier = "lastModifier";
            public const string ModifiedDateTime = "modDateTime";
        }
    }
}
