using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Domain object for a timezone.
    /// </summary>
    public class Timezone : XmlConvertableBase
    {
        #region Xml tag logic
        /// <summary>
        /// Element names for the timezone XML.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "timezone";
            public const string ID = "id";
            public const string StandardName = "standardName";
            public const string ShortDisplayName = "shortDisplayName";
            public const string LongDisplayName = "longDisplayName";
            public const string RawUtcOffset = "rawUtcOffset";
            public const string IsDst = "isDst";
            public const string IsDisplayed = "isDisplayed";
        }

        #endregion

        #region Properties

        /// <summary>
        /// gets or sets ID 
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// gets or sets standard name (i.e. EST, pac etc)
        /// </summary>
        public string StandardName { get; set; }

        /// <summary>
        /// gets or sets  ShortDisplayName
        /// </summary>
        public string ShortDisplayName { get; set; }

        /// <summary>
        /// gets or sets LongDisplayName
        /// </summary>
        public string LongDisplayName { get; set; }

        /// <summary>
        /// gets or sets RawUtcOffset (i.e. -500)
        /// </summary>
        public short? RawUtcOffset { get; set; }

        /// <summary>
        /// gets or sets is daylight savings
        /// </summary>
        public bool? IsDst { get; set; }

        /// <summary>
        /// gets or sets is this displayable to users
        /// </summary>
        public bool IsDisplayed { get; set; }

        #endregion

        #region XmlConvertableBase Overrides/Implementations
        /// <summary>
        /// Gets the xml root tag.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Performs the reading of the xml.
        /// </summary>
        /// <param name="xmlReader">The XmlReader to read</param>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // Only ID and IsDisplayed are required; the rest read back as null when absent.
            ID = xmlReader.ReadRequiredElementAsInt32(XmlTag.ID);
            StandardName = xmlReader.ReadOptionalElement(XmlTag.StandardName);
            ShortDisplayName = xmlReader.ReadOptionalElement(XmlTag.ShortDisplayName);
            LongDisplayName = xmlReader.ReadOptionalElement(XmlTag.LongDisplayName);
            RawUtcOffset = xmlReader.ReadOptionalElementAsInt16(XmlTag.RawUtcOffset);
            IsDst = xmlReader.ReadOptionalElementAsBoolean(XmlTag.IsDst);
            IsDisplayed = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsDisplayed);
        }

        /// <summary>
        /// Performs the writing of the xml.
        /// </summary>
        /// <param name="xmlWriter">The parent xml element opened in the XmlWriter to write into</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.ID, ID);
            xmlWriter.WriteOptionalElement(XmlTag.StandardName, StandardName);
            xmlWriter.WriteOptionalElement(XmlTag.ShortDisplayName, ShortDisplayName);
            xmlWriter.WriteOptionalElement(XmlTag.LongDisplayName, LongDisplayName);
            // The offset is an hours-times-100 value; for example, -500 means five hours behind
            // UTC.
            xmlWriter.WriteOptionalElement(XmlTag.RawUtcOffset, RawUtcOffset);
            xmlWriter.WriteOptionalElement(XmlTag.IsDst, IsDst);
            // IsDisplayed is written as optional but read as required, so both sides must stay in
            // step.
            xmlWriter.WriteOptionalElement(XmlTag.IsDisplayed, (bool?) IsDisplayed);
        }
        #endregion
    }
}
