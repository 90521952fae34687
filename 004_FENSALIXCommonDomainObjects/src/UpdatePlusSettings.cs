/*
 * Holds a repair facility's data-sharing switch and its list of UpdatePlusSettingItem payer
 * entries, and converts them to and from XML. WriteXml sorts the list by ID in place before
 * writing it, and ReadXml reads the list only when an items element follows the two required
 * fields.
 */
namespace FENSALIX.Common.DomainObjects
{
    using System.Collections.Generic;
    using System.Xml;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;
    using System.Linq;

    /// <summary>
    /// UpdatePlus settings
    /// </summary>
    public class UpdatePlusSettings : XmlConvertableBase
    {
        private class XmlTag
        {
            public const string Root = "updatePlusSettings";
            public const string RepairFacilityID = "repairFacilityID";
            public const string IsSharingDataEnabled = "isSharingDataEnabled";
            public const string Items = "items";
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public UpdatePlusSettings()
        {
            // Starts as an empty list so ReadXml can read into it and WriteXml can sort it without
            // a null check.
            this.Items = new List<UpdatePlusSettingItem>();
        }

        /// <summary>
        /// Repair facility ID
        /// </summary>
        public int RepairFacilityID { get; set; }

        /// <summary>
        /// Is sharing enabled
        /// </summary>
        public bool IsSharingEnabled { get; set; }

        /// <summary>
        /// Payer list
        /// </summary>
        public List<UpdatePlusSettingItem> Items { get; set; }

        /// <summary>
        /// Read XML
        /// </summary>
        /// <param name="xmlReader"></param>
        public override void ReadXml(XmlReader xmlReader)
        {
            this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            // The IsSharingEnabled property is stored under the tag isSharingDataEnabled; the
            // names differ, so search by the tag when tracing XML.
            this.IsSharingEnabled = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsSharingDataEnabled);

            // The items element is optional on input; when it is absent, Items keeps whatever it
            // already held.
            if (xmlReader.Name == XmlTag.Items)
            {
                CollectionXmlConverter.ReadFullXml(xmlReader, this.Items, XmlTag.Items);
            }
        }

        /// <summary>
        /// Write XML
        /// </summary>
        /// <param name="xmlWriter"></param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsSharingDataEnabled, this.IsSharingEnabled);

            // OrderBy is stable and puts null IDs first, so IDs 5, null, 2 become null, 2, 5.
            // Clear followed by AddRange keeps the same List instance, so anyone holding Items
            // sees the new order after a write.
            List<UpdatePlusSettingItem> reorderedList = this.Items.OrderBy(i => i.ID).ToList();
            this.Items.Clear();
            this.Items.AddRange(reorderedList);

            CollectionXmlConverter.WriteFullXml(xmlWriter, this.Items, XmlTag.Items);
        }

        /// <summary>
        /// XML tag root
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
    }
}
