using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A response containing data about the employees of a repair facility.
    /// </summary>
    public sealed class ExpressSetupSectionEmployeeDataResponse : XmlConvertableBase
    {

        private static class XmlTag
        {
            public const string Root = "expressSetupSectionEmployeeDataResponse";
            public const string ActiveEmployeeCount = "activeEmployeeCount";
        }

        /// <summary>
        /// Used when deserializing. ActiveEmployeeCount stays 0 until ReadXml runs.
        /// </summary>
        public ExpressSetupSectionEmployeeDataResponse()
        {
        }

        public ExpressSetupSectionEmployeeDataResponse(int activeEmployeeCount)
        {
            this.ActiveEmployeeCount = activeEmployeeCount;
        }

        /// <summary>
        /// Gets the number of active employees at the repair facility.
        /// </summary>
        public int ActiveEmployeeCount { get; private set; }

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
            this.ActiveEmployeeCount = xmlReader.ReadRequiredElementAsInt32(XmlTag.ActiveEmployeeCount);
        }

        /// <summary>
        /// Serializes the contents of this instance to the <see cref="XmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter">The XML writer into which the content will be written</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.ActiveEmployeeCount, this.ActiveEmployeeCount);
        }
    }
}
