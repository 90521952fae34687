using System.Xml ;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Response returned does not include a MessageID
    /// now that the note is written to the DB. This is returned 
    /// for use by the service, not the client.
    /// <example>
    /// <mt4131Response>
    ///     <messageID></messageID>
    ///     <Note>
    ///     </Note>
    /// </mt4131Response>        
    /// </example>
    /// </summary>
    
    public sealed class MT4131Response : XmlConvertableBase
    {
         #region Data Elements
        /// <summary>
        /// MessageID is required in the XML, so a zero value is still written.
        /// </summary>
        public long                  MessageID           { get; set; }
        /// <summary>
        /// Note must be set before WriteXml; a null Note fails there because nothing here checks
        /// it.
        /// </summary>
        public Note                  Note                { get; set; }
        
        private sealed class XmlTag
        {
            public const string Root = "mt4131Response";
            public const string MessageID      = "messageID";
        }
        #endregion
        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
 
        public override void ReadXml(XmlReader xmlReader)
        {
            // messageID comes first, followed by the note's own full element, in the same order
            // WriteXml uses.
            MessageID      = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.MessageID);
            Note     = new Note();
            Note.ReadFullXml(xmlReader);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.MessageID, MessageID);
            Note.WriteFullXml(xmlWriter);            
        }
		#endregion
   }
}
