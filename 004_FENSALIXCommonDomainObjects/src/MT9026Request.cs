/*
 * Bundles a repair facility's follow-up settings with call plans and message templates to save,
 * plus the IDs of each kind to delete, and converts them to and from versioned XML under the
 * mt9026Request root. WriteXml emits all seven parts in a fixed order, and ReadXml consumes them
 * in that same order. The two message-template parts are read only when the reader is on their
 * tag, so input without them still loads. In that case the template lists keep whatever they
 * already held.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Collections.Generic;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT9026Request : XmlVersionConvertableBase
    {
        /// <summary>
        /// The lists are readonly fields created empty, so callers fill them in place. ReadXml
        /// hands these same instances to the collection converter instead of assigning new lists.
        /// </summary>
        public readonly List<RepairFacilityCallPlan> CallPlans = new List<RepairFacilityCallPlan>();
        public readonly List<Int32> IDsToDelete = new List<Int32>();
        public readonly List<RepairFacilityMessageTemplate> MessageTemplates = new List<RepairFacilityMessageTemplate>();
        public readonly List<Int32> MessageTemplateIDsToDelete = new List<Int32>();

        #region Properties

        public Int32 RepairFacilityID { get; set; }

        /// <summary>
        /// Both settings are single bytes, so only values from 0 to 255 fit. They are read back
        /// with a byte reader of the same range.
        /// </summary>
        public Byte SaleFollowUpDays { get; set; }

        public Byte NotifyCustomerPriorToCompletionHours { get; set; }
        #endregion Properties

        #region XML

        private static class XmlTag
        {
            public const String Root = "mt9026Request";
            public const String RepairFacilityID = "repairFacilityID";
            public const String SaleFollowUpDays = "saleFollowUpDays";
            /// <summary>
            /// The constant name and its tag string differ; only the string value
            /// "notifyCustCompletionHours" appears in the XML.
            /// </summary>
            public const String NotifyCustomerCompletionHours = "notifyCustCompletionHours";
            public const String CallPlans = "callPlans";
            public const String IDsToDelete = "idsToDelete";
            public const String MessageTemplates = "messageTemplates";
            public const String MessageTemplateIDsToDelete = "messageTemplateIDsToDelete";
            public const String MessageTemplateID = "messageTemplateID";
        }

        public override String XmlTagRoot { get { return XmlTag.Root; } }

        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            SaleFollowUpDays = XmlUtility.ReadRequiredElementAsByte(xmlReader, XmlTag.SaleFollowUpDays);
            NotifyCustomerPriorToCompletionHours = XmlUtility.ReadRequiredElementAsByte(xmlReader, XmlTag.NotifyCustomerCompletionHours);
            CollectionXmlConverter.ReadFullXml(xmlReader, CallPlans, XmlTag.CallPlans);
            // Integer lists take two tag names, unlike the object lists. For IDsToDelete the pair
            // is the root tag and idsToDelete, and the same pair is used on write so the shapes
            // match.
            CollectionXmlConverter.ReadFullXml(xmlReader, IDsToDelete, XmlTag.Root, XmlTag.IDsToDelete);
            if (xmlReader.Name == XmlTag.MessageTemplates)
            {
                CollectionXmlConverter.ReadFullXml(xmlReader, MessageTemplates, XmlTag.MessageTemplates);
            }
            if (xmlReader.Name == XmlTag.MessageTemplateIDsToDelete)
            {
                // For the template ID list the pair is the list tag and the per-item
                // messageTemplateID tag, mirrored exactly in WriteXml.
                CollectionXmlConverter.ReadFullXml(xmlReader, MessageTemplateIDsToDelete, XmlTag.MessageTemplateIDsToDelete, XmlTag.MessageTemplateID);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SaleFollowUpDays, SaleFollowUpDays);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.NotifyCustomerCompletionHours, NotifyCustomerPriorToCompletionHours);
            CollectionXmlConverter.WriteFullXml(xmlWriter, CallPlans, XmlTag.CallPlans);
            CollectionXmlConverter.WriteFullXml(xmlWriter, IDsToDelete, XmlTag.Root, XmlTag.IDsToDelete);
            CollectionXmlConverter.WriteFullXml(xmlWriter, MessageTemplates, XmlTag.MessageTemplates);
            CollectionXmlConverter.WriteFullXml(xmlWriter, MessageTemplateIDsToDelete, XmlTag.MessageTemplateIDsToDelete, XmlTag.MessageTemplateID);
        }

        #endregion
    }
}
