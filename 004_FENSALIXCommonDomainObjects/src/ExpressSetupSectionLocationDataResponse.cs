using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A response containing data about the locations of a repair facility.
    /// </summary>
    public sealed class ExpressSetupSectionLocationDataResponse : XmlConvertableBase
    {
        private static class XmlTag
        {
            /// <summary>
            /// This root name is the same one the employee response uses. A reader cannot tell the
            /// two apart by their root alone.
            /// </summary>
            public const string Root = "expressSetupSectionLocationDataResponse";
            public const string LocationCount = "locationCount";
        }

        /// <summary>
        /// Used when deserializing. LocationCount stays 0 until ReadXml runs.
        /// </summary>
        public ExpressSetupSectionLocationDataResponse()
        {

        }

        public ExpressSetupSectionLocationDataResponse(int locationCount)
        {
            this.LocationCount = locationCount;
        }

        /// <summary>
        /// Gets the number of locations at the repair facility.
        /// </summary>
        public int LocationCount { get; private set; }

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
            // A required int. If it is missing or is not a number, reading fails.
            this.LocationCount = xmlReader.ReadRequiredElementAsInt32(XmlTag.LocationCount);
        }

        /// <summary>
        /// Serializes the contents of this instance to the <see cref="XmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter">The XML writer into which the content will be written</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.LocationCount, this.LocationCount);
        }
    }
}
