using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Container for values of the core object class MT3702Response.
    /// Returns nothing, but confirms that the save was successful
    /// </summary>
    public class MT3702Response : XmlConvertableBase
    {
        /// <summary>
        /// This message has no content. Only the root element is sent, to show that the call
        /// succeeded.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "mT3702Response";
        }

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public MT3702Response()
        { }

        #endregion

        /// <summary>
        /// There is nothing to read or write, so the message is the root element alone.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader) { }

        public override void WriteXml(XmlWriter xmlWriter) { }

        public override string XmlTagRoot { get { return XmlTag.Root; } }
    }
}
