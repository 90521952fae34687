using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A response containing data about the vendors of a repair facility.
    /// </summary>
    public sealed class ExpressSetupSectionVendorDataResponse : XmlConvertableBase
    {
        private static class XmlTag
        {
            /// <summary>
            /// Unlike the other responses, this one carries two counts, and both are required.
            /// </summary>
            public const string Root = "expressSetupSectionVendorDataResponse";
            public const string ActiveVendorCount = "activeVendorCount";
            public const string PreferredVendorCount = "preferredVendorCount";
        }

        /// <summary>
        /// Used when deserializing. Both counts stay 0 until ReadXml runs.
        /// </summary>
        public ExpressSetupSectionVendorDataResponse()
        {
        }

        public ExpressSetupSectionVendorDataResponse(
            int activeVendorCount,
            int preferredVendorCount)
        {
            this.ActiveVendorCount = activeVendorCount;
            this.PreferredVendorCount = preferredVendorCount;
        }

        /// <summary>
        /// Gets the number of active vendors at the repair facility.
        /// </summary>
        public int ActiveVendorCount { get; private set; }

        /// <summary>
        /// Gets the number of preferred vendors at the repair facility.
        /// </summary>
        public int PreferredVendorCount { get; private set; }

        /// <summary>
        /// Gets the root tag.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Deserializes the contents of this instance from the <see cref="XmlReader"/>.
        /// </summary>
        /// <param name="xmlReader">The XML reader from which the content will be retrieved</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The active count is read before the preferred count, matching the order in WriteXml.
            // Swapping either method would exchange the two values.
            this.ActiveVendorCount = xmlReader.ReadRequiredElementAsInt32(XmlTag.ActiveVendorCount);
            this.PreferredVendorCount = xmlReader.ReadRequiredElementAsInt32(XmlTag.PreferredVendorCount);
        }

        /// <summary>
        /// Serializes the contents of this instance to the <see cref="XmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter">The XML writer into which the content will be written</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.ActiveVendorCount, this.ActiveVendorCount);
            xmlWriter.WriteRequiredElement(XmlTag.PreferredVendorCount, this.PreferredVendorCount);
        }
    }
}
