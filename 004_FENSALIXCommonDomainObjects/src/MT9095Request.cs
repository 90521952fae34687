/*
 * Holds a repair facility ID, a sharing flag and a list of setting items, and converts them to and
 * from unversioned XML under the mt9095Request root. The ID is written before the flag, which is
 * not the order of the tag constants, and ReadXml follows the write order. The items element is
 * written every time but read only when the reader is on it.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System;
using System.Collections.Generic;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT9095Request : XmlConvertableBase
    {
        #region XML

        private class XmlTag
        {
            public const string Root = "mt9095Request";
            public const string IsSharingEnabled = "isSharingEnabled";
            public const string RepairFacilityID = "repairFacilityID";
            public const string Items = "items";
        }

        public MT9095Request()
        {
            // The default constructor creates the list so ReadXml has a target to fill. The other
            // constructor takes the caller's list as it is.
            Items = new List<UpdatePlusSettingItem>();
        }

        public MT9095Request(Int32 repairFacilityID, Boolean isSharingEnabled, List<UpdatePlusSettingItem> items)
        {
            RepairFacilityID = repairFacilityID;
            IsSharingEnabled = isSharingEnabled;
            Items = items;
        }

        public Boolean IsSharingEnabled { get; set; }
        public Int32 RepairFacilityID { get; set; }
        public List<UpdatePlusSettingItem> Items { get; private set; }

        public override void ReadXml(XmlReader xmlReader)
        {
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            IsSharingEnabled = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsSharingEnabled);

            // Skipping the element when absent leaves Items as the list already held, empty for a
            // default-constructed instance.
            if (xmlReader.Name == XmlTag.Items)
            {
                CollectionXmlConverter.ReadFullXml(xmlReader, Items, XmlTag.Items);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsSharingEnabled, IsSharingEnabled);
            CollectionXmlConverter.WriteFullXml(xmlWriter, Items, XmlTag.Items);
        }

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        #endregion
    }
}
