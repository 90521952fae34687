/*
 * Holds a repairer's contact-center settings with its list of per-carrier rules and persists both
 * to XML. ReadXml reads nine scalar elements and then fills CarrierRules from a carrierRules
 * collection element. WriteXml writes them in the same order. Earliest and latest call times are
 * the only optional scalars. Unlike a carrier rule, this object's IsNew flag is part of the XML.
 * Neither method looks at the version number.
 */
using System.Xml;
using System.Collections.Generic;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class ContactCenterSetting : Framework.XmlVersionConvertableBase
    {
        #region Child Tag persistence 
        /// <summary>
        /// Readonly, so the list instance is fixed for the object's lifetime and callers add or
        /// remove rules on it directly. ReadXml hands this same instance to the collection
        /// converter rather than creating a new one, so nothing here clears rules that were in it
        /// before a read.
        /// </summary>
        public readonly List<ContactCenterCarrierRule> CarrierRules = new List<ContactCenterCarrierRule>();
        public bool IsNew { get; set; }
        public int RepairerID { get; set; }
        public short LockExpirationThreshold { get; set; }
        /// <summary>
        /// Nullable like LatestCallTime because both use the optional-element helpers; the other
        /// times are required.
        /// </summary>
        public short? EarliestCallTime { get; set; }
        public short? LatestCallTime { get; set; }
        public short DefaultCallBackTime { get; set; }
        public bool RequireNotesWhenDispatchedWithoutScheduling { get; set; }
        public short EstimateAppointmentDuration { get; set; }
        public short RepairAppointmentDuration { get; set; }

        #endregion

        #region Xml Tags and Read/Write methods
        /// <summary>
        /// Static twin of XmlTagRoot, usable without an instance.
        /// </summary>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // IsNew is read first; each read here matches WriteXml's write order element for
            // element.
            IsNew = Framework.Xml.XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsNew);
            RepairerID = Framework.Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairerID);
            LockExpirationThreshold = Framework.Xml.XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.LockExpirationThreshold);
            EarliestCallTime = Framework.Xml.XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.EarliestCallTime);
            LatestCallTime = Framework.Xml.XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.LatestCallTime);
            DefaultCallBackTime = Framework.Xml.XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.DefaultCallBackTime);
            RequireNotesWhenDispatchedWithoutScheduling = Framework.Xml.XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.RequireNotesWhenDispatchedWithoutScheduling);
            EstimateAppointmentDuration = Framework.Xml.XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.EstimateAppointmentDuration);
            RepairAppointmentDuration = Framework.Xml.XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.RepairAppointmentDuration);

            // Carrier rules come last, after every scalar setting, inside the carrierRules wrapper
            // tag.
            Framework.CollectionXmlConverter.ReadFullXml(xmlReader, CarrierRules, XmlTag.CarrierRules);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {

            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsNew, IsNew);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairerID, RepairerID);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LockExpirationThreshold, LockExpirationThreshold);
            Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EarliestCallTime, EarliestCallTime);
            Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LatestCallTime, LatestCallTime);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DefaultCallBackTime, DefaultCallBackTime);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RequireNotesWhenDispatchedWithoutScheduling, RequireNotesWhenDispatchedWithoutScheduling);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EstimateAppointmentDuration, EstimateAppointmentDuration);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairAppointmentDuration, RepairAppointmentDuration);

            // Written after all scalars so the layout matches ReadXml's read order.
            Framework.CollectionXmlConverter.WriteFullXml(xmlWriter, CarrierRules, XmlTag.CarrierRules);
        }

        private static class XmlTag
        {
            public const string Root = "contactCenterSetting";
            public const string IsNew = "isNew";
            public const string RepairerID = "repairerID";
            public const string LockExpirationThreshold = "lockExpirationThreshold";
            public const string EarliestCallTime = "earliestCallTime";
            public const string LatestCallTime = "latestCallTime";
            public const string DefaultCallBackTime = "defaultCallBackTime";
            public const string RequireNotesWhenDispatchedWithoutScheduling = "requireNotesWhenDispatchedWithoutScheduling";
            public const string EstimateAppointmentDuration = "estimateAppointmentDuration";
            public const string RepairAppointmentDuration = "repairAppointmentDuration";
            public const string CarrierRules = "carrierRules";
        }
        #endregion
    }
}
