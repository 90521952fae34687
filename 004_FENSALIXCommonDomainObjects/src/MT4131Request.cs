using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Request sends just enough information to the service
    /// to validate the service request and obtain a valid note.
    /// the DA's will over write values in the service with what ever 
    /// is necessary to create a valid note.
    /// 
    /// <example>
    /// <mt4131Request>
    ///     <repairOrderID></repairOrderI>
    ///     <userMessage></userMessage>  
    /// </mt4131Request>        
    /// </example>
    /// </summary>
    public sealed class MT4131Request : XmlVersionConvertableBase      
    {
        /// <summary>
        /// The properties are freely settable, so UserMessage must be assigned before writing or
        /// WriteXml fails on null.
        /// </summary>
        public long                     RepairOrderID       { get; set; }
        public UserMessage              UserMessage         { get; set; }
        public NoteCategoryType?        NoteCategoryType    { get; set; }
        #region Properties
        private sealed class XmlTag
        {
            public const string Root = "mt4131Request";
            public const string RepairOrderID       = "repairOrderID";
            public const string NoteCategoryType       = "noteCategoryType";
        }
        #endregion

        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader,int versionNumber)
        {
            RepairOrderID       = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            UserMessage      = new UserMessage();
            UserMessage.ReadFullXml(xmlReader);
            // The category travels as its numeric ID, not its name; reordering the enum values
            // changes what existing messages mean.
            int? noteCategoryTypeID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.NoteCategoryType);
            // A missing element gives a null category rather than a default value.
            NoteCategoryType = noteCategoryTypeID.HasValue ? (NoteCategoryType?)noteCategoryTypeID.Value : null;
        }

        public override void WriteXml(XmlWriter xmlWriter,int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            UserMessage.WriteFullXml(xmlWriter);
            int? noteCategoryTypeID = NoteCategoryType.HasValue ? (int?)(int)NoteCategoryType.Value : null;
            // Only written when the message version passed in reaches 37 or more, so older
            // receivers never see the noteCategoryType element.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.NoteCategoryType, versionNumber, 37, noteCategoryTypeID);
        }
        #endregion
    }
}
