using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A request for data about the active locations associated with a repair facility.
    /// </summary>
    public sealed class ExpressSetupSectionLocationDataRequest : XmlConvertableBase
    {
        private static class XmlTag
        {
            /// <summary>
            /// The factory matches this value through XmlRootTag, so a change here must agree with
            /// the XML already being exchanged.
            /// </summary>
            public const string Root = "expressSetupSectionLocationDataRequest";
            public const string RepairFacilityID = "repairFacilityID";
        }

        /// <summary>
        /// The parameterless constructor is used when deserializing. RepairFacilityID stays 0 until
        /// ReadXml runs.
        /// </summary>
        public ExpressSetupSectionLocationDataRequest()
        {
        }

        public ExpressSetupSectionLocationDataRequest(int repairFacilityID)
        {
            this.RepairFacilityID = repairFacilityID;
        }

        /// <summary>
        /// Gets the ID of the repair facility for which to retrieve the data.
        /// </summary>
        public int RepairFacilityID { get; private set; }

        /// <summary>
        /// Gets the static root tag.
        /// </summary>
        public static string XmlRootTag
        {
            // This static copy of the root tag lets the factory match the element name without
            // creating an instance.
            get { return XmlTag.Root; }
        }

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
            // The element is required, so when it is missing, reading fails instead of defaulting
            // to 0.
            this.RepairFacilityID = xmlReader.ReadRequiredElementAsInt32(XmlTag.RepairFacilityID);
        }

        /// <summary>
        /// Serializes the contents of this instance to the <see cref="XmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter">The XML writer into which the content will be written</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RepairFacilityID, this.RepairFacilityID);
        }
    }
}
