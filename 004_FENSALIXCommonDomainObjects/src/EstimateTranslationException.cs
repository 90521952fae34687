using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    ///<summary>
    /// Represents an exception while translating.
    ///</summary>
    public class EstimateTranslationException : XmlConvertableBase
    {
        #region Xml Tag

        /// <summary>
        /// The tag names are the XML contract for this type, and ReadXml and WriteXml must use the
        /// same ones.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "estimateTranslationException";
            public const string ID = "estimateTranslationExceptionID";
            public const string TranslationExceptionSeverityID = "translationExceptionSeverityID";
            public const string Message = "message";
        }

        #endregion

        #region Fields

        private int _id;
        private TranslationExceptionSeverity _translationExceptionSeverity;
        private string _message;

        #endregion

        #region Constructor
        ///<summary>
        /// EstimateTranslationException default constructor.
        ///</summary>
        public EstimateTranslationException()
        {

        }

        ///<summary>
        /// EstimateTranslationException constructor.
        ///</summary>
        public EstimateTranslationException(TranslationExceptionSeverity severity, string message)
        {
            // The ID keeps its default of zero until it is set or read from XML.
            _translationExceptionSeverity = severity;
            _message = message;
        }

        #endregion

        #region Properties
        ///<summary>
        /// The ID of this class.
        ///</summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        ///<summary>
        /// The severity of the translation exception.
        ///</summary>
        public TranslationExceptionSeverity TranslationExceptionSeverity
        {
            get { return _translationExceptionSeverity; }
            set { _translationExceptionSeverity = value; }
        }

        ///<summary>
        /// The description of the exception.
        ///</summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        #endregion

        #region XML
        /// <summary> 
        /// Gets the define of the root element.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary> 
        /// Reads a class encoded as XML.
        /// </summary>
        /// <param name="xmlReader">
        /// <para>xmlReader must be positioned at the root of the object to read</para>
        /// <para>xmlReader's position after reading to be one past the end of the current element</para>
        /// </param>
        /// <exception cref="System.Xml.XmlException">Xml Error encountered reading object.</exception> 
        public override void ReadXml(XmlReader xmlReader)
        {
            // The depth is taken at the root element so the next check can tell an empty root from
            // a root that has children.
            int depth = xmlReader.Depth;

            xmlReader.Read();
            // An empty root such as a self-closing element leaves the reader at the same depth or
            // above it, and the object keeps its current values.
            if (xmlReader.Depth <= depth) return;

            _id = xmlReader.ReadRequiredElementAsInt32(XmlTag.ID);
            // The severity is stored as its numeric ID, which is the same cast to int that
            // WriteXml writes.
            _translationExceptionSeverity = xmlReader.ReadRequiredElementAsEnumID<TranslationExceptionSeverity>(XmlTag.TranslationExceptionSeverityID);
            // The message is optional, so a missing element leaves the message as whatever the
            // reader helper returns for an absent element.
            _message = xmlReader.ReadOptionalElementAsText(XmlTag.Message);

            // This moves past the end tag of the root so the reader is one past the element, as
            // the contract above says.
            xmlReader.Read();
        }

        /// <summary>
        /// Writes a class encoded as XML.
        /// </summary>
        /// <param name="xmlWriter">
        /// <para>xmlWriter must be in a state to start new element</para>
        /// <para>xmlWriter's state after writing unspecified (if error writing then reader could be in partially written state)</para>
        /// </param>
        /// <exception cref="System.Xml.XmlException">Xml Error encountered writing object.</exception> 
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(this.XmlTagRoot);
            xmlWriter.WriteRequiredElement(XmlTag.ID, _id);
            // The severity goes out as its integer value, so renumbering the enum changes how
            // stored documents are read.
            xmlWriter.WriteRequiredElement(XmlTag.TranslationExceptionSeverityID, (int)_translationExceptionSeverity);
            xmlWriter.WriteOptionalElement(XmlTag.Message, _message);
            xmlWriter.WriteEndElement();
        }

        #endregion

    }
}
