/*
 * Carries the normalized assignment message returned for message type 450, together with an
 * optional block of extra assignment information, and maps both to XML. The message is a plain
 * optional element, and the extra block is written as its own full element after it. When reading,
 * the reader's current element name decides whether that block follows.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Response object from MT ID 450.
    /// Submit the estimate data to the central site and retrieve any messages associated with it.
    /// </summary>
    public class MT0450Response : XmlVersionConvertableBase
    {
        public MT0450Response()
        {
        }

        /// <summary>
        /// The message setter is private, so outside code can set it only through this constructor;
        /// ReadXml sets it when deserializing.
        /// </summary>
        public MT0450Response(string assignmentNormalizedMessage, AdditionalAssignmentInformation additionalAssignmentInformation)
        {
            AssignmentNormalizedMessage = assignmentNormalizedMessage;
            AdditionalAssignmentInformation = additionalAssignmentInformation;
        }

        /// <summary>
        /// This is returned in a normalized format
        /// </summary>
        public string AssignmentNormalizedMessage { get; private set; }

        /// <summary>
        /// Extended release response information.
        /// </summary>
        public AdditionalAssignmentInformation AdditionalAssignmentInformation { get; set; }

        #region Xml Conversion

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            AssignmentNormalizedMessage = xmlReader.ReadOptionalElement(XmlTag.AssignmentNormalizedMessage);

            // The extra block is read only when the reader sits on its root tag, so an absent
            // block leaves the property null, matching WriteXml, which skips the block when it is
            // null.
            if (xmlReader.Name == AdditionalAssignmentInformation.XmlRootTag)
            {
                AdditionalAssignmentInformation = (AdditionalAssignmentInformation)new AdditionalAssignmentInformation().ReadFullXml(xmlReader, versionNumber);
            }
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteOptionalElement(XmlTag.AssignmentNormalizedMessage, AssignmentNormalizedMessage);

            if (AdditionalAssignmentInformation != null)
            {
                AdditionalAssignmentInformation.WriteFullXml(xmlWriter, versionNumber);
            }
        }

        private static class XmlTag
        {
            public const string Root = "mt0450Response";
            public const string AssignmentNormalizedMessage = "assignmentNormalizedMessage";
        }

        #endregion
    }
}
