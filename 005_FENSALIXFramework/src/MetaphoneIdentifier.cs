using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Framework
{
    /// <summary>
    /// Class to hold a word's metaphone keys and value.
    /// </summary>
    public sealed class MetaphoneIdentifier : XmlConvertableBase
    {
        private string _word;
        private string _primaryKey;
        private string _alternateKey;

        #region Constructors

        /// <summary>
        /// Used by Copy and by deserialization through Activator.CreateInstance. It leaves every
        /// key null until ReadXml fills them.
        /// </summary>
        public MetaphoneIdentifier()
        {
        }

        public MetaphoneIdentifier(string word, string primaryKey, string alternateKey, bool hasAlternate)
        {
            // Word is not checked here because it is written and read as an optional element; both
            // keys must be non-null.
            _word = word;
            PrimaryKey = primaryKey;
            AlternateKey = alternateKey;
            HasAlternate = hasAlternate;
        }

        #endregion Constructors

        /// <summary>
        /// Gets the primary key.
        /// </summary>
        /// <value>The primary key.</value>
        public string PrimaryKey 
        {
            get { return _primaryKey; }
            private set
            {
                Asserter.AssertIsNotNull("PrimaryKey", value);
                _primaryKey = value;
            }
        }

        /// <summary>
        /// Gets the alternate key.
        /// </summary>
        /// <value>The alternate key.</value>
        public string AlternateKey 
        {
            get { return _alternateKey; }
            private set
            {
                Asserter.AssertIsNotNull("AlternateKey", value);
                _alternateKey = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has an alternate key.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has alternate key; otherwise, <c>false</c>.
        /// </value>
        public bool HasAlternate { get; private set; }

        /// <summary>
        /// Static form of the root tag, so callers can match an element before any instance exists.
        /// </summary>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Gets the xml tag root.
        /// </summary>
        /// <value>The xml tag root.</value>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        #region Implementation Of IXmlSerializable

        /// <summary>
        /// Fills the data class from the xml reader.
        /// </summary>
        /// <param name="xmlReader">The xml reader.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Order matters: the reader consumes the elements in exactly the sequence WriteXml
            // writes them.
            _word = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Word);
            // Fields are assigned directly, which skips the non-null checks in the property
            // setters.
            _primaryKey = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.PrimaryKey);
            _alternateKey = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.AlternateKey);
            HasAlternate = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.HasAlternate);
        }

        /// <summary>
        /// Writes the data class into the xml writer.
        /// </summary>
        /// <param name="xmlWriter">The xml writer.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Word, _word);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PrimaryKey, _primaryKey);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AlternateKey, _alternateKey);
            // HasAlternate is stored separately from AlternateKey, and nothing here keeps the two
            // consistent.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.HasAlternate, HasAlternate);
        }

        #endregion Implementation Of IXmlSerializable

        #region XML Tags

        private static class XmlTag
        {
            public const string Root = "metaphoneIdentifier";
            public const string Word = "word";
            public const string PrimaryKey = "primaryKey";
            public const string AlternateKey = "alternateKey";
            public const string HasAlternate = "hasAlternate";
        }

        #endregion XML Tags
    }
}
