namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Class to hold all attributes for a firstuse first use section request.
    /// </summary>
    public sealed class FirstUseSectionRequest : FENSALIX.Framework.XmlConvertableBase
    {
        /// <summary>
        /// Gets or sets the identifier for the repair facility.
        /// </summary>
        public int RepairFacilityID { get; set; }

        /// <summary>
        /// Gets or sets the name of the first use section.
        /// </summary>
        public string FirstUseSectionName { get; set; }

        /// <summary>
        /// Gets the XmlTag root for this class.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads information about this instance from an XmlReader.
        /// </summary>
        /// <param name="xmlReader">The Xml Reader to read from.</param>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // Fields are read in the same order WriteXml writes them, and the required-element
            // reads presumably depend on that order, so the two methods must change together.
            this.RepairFacilityID = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            this.FirstUseSectionName = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElement(xmlReader, XmlTag.FirstUseSectionName);
        }

        /// <summary>
        /// Writes our current state to the given Xml stream.
        /// </summary>
        /// <param name="xmlWriter">The Xml writer to write too.</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            // The element order here must match ReadXml: repairFacilityID first, then
            // firstUseSectionName.
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FirstUseSectionName, this.FirstUseSectionName);
        }

        /// <summary>
        /// static class providing Tag Constants.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// These tag names form the wire format, so renaming one breaks messages that are
            /// already written or still being read.
            /// </summary>
            internal const string Root = "firstUseSectionRequest";
            internal const string RepairFacilityID = "repairFacilityID";
            internal const string FirstUseSectionName = "firstUseSectionName";
        }
    }
}
