/*
 * Carries the filters for a production schedule search and converts them to and from XML through
 * the XmlConvertableBase overrides. WriteXml emits one child element per property, taking each
 * element name from the XmlTag constants. ReadXml reads the same elements back into the
 * properties, in the same order. The facility ID is the only value handled by the required read
 * and write helpers. Every text filter and status flag goes through the optional ones. The
 * instance holds no state beyond its public properties.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class ProductionScheduleSearchCriteria : XmlConvertableBase
    {
        /// <summary>
        /// Element names for each property. ReadXml and WriteXml both use these constants, so
        /// renaming one changes the element name on both sides at once.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// Name returned by XmlTagRoot for the enclosing element.
            /// </summary>
            public const string Root = "productionScheduleSearchCriteria";
            public const string RepairFacilityID = "repairFacilityID";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string OwnerLastName = "ownerLastName";
            public const string InsuranceCompanyName = "insuranceCompanyName";
            public const string ServiceWriterDisplayName = "serviceWriterDisplayName";
            public const string TechnicianDisplayName = "technicianDisplayName";
            public const string RepairPhaseName = "repairPhaseName";
            public const string NoRepairPlanOnly = "noRepairPlanOnly";
            public const string ScheduledOnly = "scheduledOnly";
            public const string NotStartedOnly = "notStartedOnly";
            public const string CompletedOnly = "completedOnly";
            public const string InProcessOnly = "inProcessOnly";
            public const string OnSiteOnly = "onSiteOnly";
            public const string IsTotalLoss = "isTotalLoss";
            public const string IsClosed = "isClosed";
        }

        /// <summary>
        /// Non-nullable, and read and written with the required helpers, so the facility ID is
        /// always part of the XML. A freshly constructed instance holds 0 until one is assigned.
        /// </summary>
        public int RepairFacilityID { get; set; }
        /// <summary>
        /// The text filters have no default, so each stays null until it is assigned or read.
        /// </summary>
        public string RepairOrderNumber { get; set; }
        public string OwnerLastName { get; set; }
        public string InsuranceCompanyName { get; set; }
        public string ServiceWriterDisplayName { get; set; }
        public string TechnicianDisplayName { get; set; }
        public string RepairPhaseName { get; set; }
        /// <summary>
        /// The flags are nullable, so each can be true, false or null. The null state lets the
        /// criteria leave a flag unset rather than forcing it to false, and the bool? type is kept
        /// through both the optional Boolean read and the optional write.
        /// </summary>
        public bool? NoRepairPlanOnly { get; set; }
        public bool? ScheduledOnly { get; set; }
        public bool? NotStartedOnly { get; set; }
        public bool? CompletedOnly { get; set; }
        public bool? InProcessOnly { get; set; }
        public bool? OnSiteOnly { get; set; }
        public bool? IsTotalLoss { get; set; }
        public bool? IsClosed { get; set; }

        /// <summary>
        /// ReadXml and WriteXml here handle only the child elements named in XmlTag; this property
        /// supplies the root name.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Assigns every property in the order WriteXml writes them: the facility ID first with the
        /// required Int32 helper, then the six text filters, then the eight flags. Keep this
        /// sequence aligned with WriteXml when adding a field.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            RepairOrderNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairOrderNumber);
            OwnerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerLastName);
            InsuranceCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompanyName);
            ServiceWriterDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterDisplayName);
            TechnicianDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.TechnicianDisplayName);
            RepairPhaseName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairPhaseName);
            NoRepairPlanOnly = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.NoRepairPlanOnly);
            ScheduledOnly = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.ScheduledOnly);
            NotStartedOnly = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.NotStartedOnly);
            CompletedOnly = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.CompletedOnly);
            InProcessOnly = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.InProcessOnly);
            OnSiteOnly = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.OnSiteOnly);
            IsTotalLoss = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsTotalLoss);
            IsClosed = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsClosed);
        }

        /// <summary>
        /// Writes the facility ID as a required element, then each text filter and flag through
        /// WriteOptionalElement. The bool? values are passed unchanged, so their null state reaches
        /// the helper.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerLastName, OwnerLastName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceCompanyName, InsuranceCompanyName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterDisplayName, ServiceWriterDisplayName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TechnicianDisplayName, TechnicianDisplayName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairPhaseName, RepairPhaseName);            
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NoRepairPlanOnly, NoRepairPlanOnly);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ScheduledOnly, ScheduledOnly);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NotStartedOnly, NotStartedOnly);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CompletedOnly, CompletedOnly);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InProcessOnly, InProcessOnly);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OnSiteOnly, OnSiteOnly);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsTotalLoss, IsTotalLoss);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsClosed, IsClosed);
        }        
    }
}
