using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Reports which setup items of a repair facility are complete and which are not, each as a
    /// list of ints.
    /// </summary>
    public class ExpressSetupCompletedUpdateRequest : XmlConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "expressSetupCompletedUpdateRequest";
            public const string RepairFacilityID = "repairFacilityID";
        }

        /// <summary>
        /// Gets or sets the repair facility ID.
        /// </summary>
        public int RepairFacilityID { get; set; }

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
            this.RepairFacilityID = xmlReader.ReadRequiredElementAsInt32(XmlTag.RepairFacilityID);

            // The two lists are read in the same order they are written. Items are appended to the
            // lists' current contents, so reading into a reused instance accumulates entries.
            CollectionXmlConverter.ReadFullXml(xmlReader, CompletedIDs);
            CollectionXmlConverter.ReadFullXml(xmlReader, NotCompletedIDs);
        }

        /// <summary>
        /// Serializes the contents of this instance to the <see cref="XmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter">The XML writer into which the content will be written</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RepairFacilityID, this.RepairFacilityID);

            CollectionXmlConverter.WriteFullXml(xmlWriter, CompletedIDs);
            CollectionXmlConverter.WriteFullXml(xmlWriter, NotCompletedIDs);
        }

        /// <summary>
        /// The fields are readonly, so the lists cannot be replaced, but their contents can still
        /// be changed by any caller.
        /// </summary>
        public readonly List<int> CompletedIDs = new List<int>();
        public readonly List<int> NotCompletedIDs = new List<int>();
    }
}
