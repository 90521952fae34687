using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A lightweight representation of a repair facility.
    /// </summary>
    public class RepairFacilitySimple : XmlVersionConvertableBase
    {
        /// <summary>
        /// The repair facility id
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// The repair facility name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Whether this is the default repair facility
        /// </summary>
        public bool IsDefault { get; set; }

        #region IXmlVersionConvertable Members

        /// <summary>
        /// This is the root tag to write out when writing the full xml.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// This will read only the item from the XmlReader.
        /// Note: The XmlReader passed in should be located at an opening element tag.
        /// </summary>
        /// <param name="xmlReader"></param>
        /// <param name="versionNumber"></param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Elements are read in the same order WriteXml emits them, so reordering either method
            // breaks round-tripping.
            ID = xmlReader.ReadRequiredElementAsInt32(XmlTag.ID);
            Name = xmlReader.ReadRequiredElement(XmlTag.Name);
            // The isDefault element may be absent in older XML, so a missing value reads as false
            // rather than failing.
            bool? isDefault = xmlReader.ReadOptionalElementAsBoolean(XmlTag.IsDefault);
            IsDefault = isDefault ?? false;
        }

        /// <summary>
        /// This will write only the item to the XmlWriter.
        /// Note: The root of the xml written should not come from here.
        /// </summary>
        /// <param name="xmlWriter"></param>
        /// <param name="versionNumber"></param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.ID, ID);
            xmlWriter.WriteRequiredElement(XmlTag.Name, Name);
            // The version argument 10 ties isDefault to a schema version; how lower versions are
            // handled is decided by WriteRequiredElementVersionXml.
            xmlWriter.WriteRequiredElementVersionXml(XmlTag.IsDefault, versionNumber, 10, IsDefault);
        }

        #endregion

        /// <summary>
        /// Object for collecting string constants. (So they don't need to clutter the rest of the file.)
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "repairFacilitySimple";
            public const string ID = "id";
            public const string Name = "name";
            public const string IsDefault = "isDefault";
        }
    }
}
