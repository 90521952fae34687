using System;
using System.Xml;
using FENSALIX.Framework.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Describes an informational line type that appears in a repair order.
    /// </summary>
    public class RepairOrderInformation : RepairOrderItemBase
    {
        /// <summary>
        /// Contains the XML string constants.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The repair order information type.
            /// </summary>
            public const string RepairOrderInformationType = "informationType";
        }

        /// <summary>
        /// Create an instance of <see cref="RepairOrderInformation"/>.
        /// </summary>
        public RepairOrderInformation()
            : base(RepairOrderItemType.Information)
        {
        }

        /// <summary>
        /// Gets or sets the information type.
        /// </summary>
        public RepairOrderInformationType InformationType { get; set; }

        /// <summary>
        /// Reads the information specific XML.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        /// <param name="versionNumber">The version number.</param>
        protected override void readExtendedXml(XmlReader xmlReader, Int32 versionNumber)
        {
            // The information type is the only extra element and it is required. A missing or
            // unknown name fails the whole item.
            this.InformationType = XmlUtility.ReadRequiredElementAsEnumName<RepairOrderInformationType>(xmlReader, XmlTag.RepairOrderInformationType);
        }

        /// <summary>
        /// Writes the information specific XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        /// <param name="versionNumber">The version number.</param>
        protected override void writeExtendedXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            // Must stay the last element, matching the read order.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderInformationType, this.InformationType);
        }
    }
}
