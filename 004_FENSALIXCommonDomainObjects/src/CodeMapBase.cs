using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Base class exposing a single Code (key) used for general lookup purposes.
    /// Derived classes contain additional information and should implement
    /// some interface (that has one add method) so that collections of codes
    /// can be easily populated.
    /// </summary>
    public abstract class CodeMapBase : ListConvertableBase, IKeyable<string>
    {
        #region Private Field(s)
        
        private string _code;

        #endregion
        #region Public Propert(ies)
        
        /// <summary>
        /// Primary key.
        /// </summary>
        public virtual string Code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
            }
        }
        #endregion
        #region IKeyable<string> Implementation

        /// <summary>
        /// Explicit key for IKeyable; it asserts that the code is not null, while the public Code
        /// property may still be null.
        /// </summary>
        string IKeyable<string>.Key
        {
            get
            {
                Asserter.AssertIsNotNull("Code", _code);
                return _code;
            }
        }
        #endregion
        #region XML Routine(s)

        /// <summary>
        /// Reads the code before the base data, which is the same order WriteXml writes.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The code is optional on read, so a map can come back with a null key and then fail
            // the key assertion.
            Code = XmlUtility.ReadOptionalElement(xmlReader, LocalXmlTag.Code);
            base.ReadXml(xmlReader, versionNumber);
        }
        
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, LocalXmlTag.Code, _code);
            base.WriteXml(xmlWriter, versionNumber);
        }
        #endregion
        #region LocalXmlTag

        private class LocalXmlTag
        {
            public const string Code = "code";
        }
        #endregion
    }
}
