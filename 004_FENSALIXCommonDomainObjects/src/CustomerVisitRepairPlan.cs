/*
 * Holds a customer visit's repair plan: four milestone groups (vehicle in, repair started, repair
 * completed, vehicle out), each with a nullable ID, time and flag, plus comments, a list of repair
 * phases, and an optional change reason and notes for the completed state. ReadXml and WriteXml
 * move these to and from XML under the cvRepairPlan root through XmlUtility. The phases are handed
 * to CollectionXmlConverter under their own wrapper element. The reader is consumed front to back,
 * so both methods must visit the elements in the same order. Only CustomerVisitID is read and
 * written as required.
 */
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class CustomerVisitRepairPlan : XmlVersionConvertableBase 
    {
        /// <summary>
        /// Element names for every serialized member. Root is exposed through XmlTagRoot and the
        /// rest are used in matching pairs by ReadXml and WriteXml, so renaming one changes the XML
        /// format in both directions.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "cvRepairPlan";
            public const string CustomerVisitID = "customerVisitID";
            public const string VehicleInID = "vehicleInID";
            public const string VehicleInDateTime = "vehicleInDateTime";
            public const string IsVehicleIn = "isVehicleIn";
            public const string RepairStartedID = "repairStartedID";
            public const string RepairStartedDateTime = "repairStartedDateTime";
            public const string IsRepairStarted = "isRepairStarted";
            public const string RepairCompletedID = "repairCompletedID";
            public const string RepairCompletedDateTime = "repairCompletedDateTime";
            public const string IsRepairCompleted = "isRepairCompleted";
            public const string VehicleOutID = "vehicleOutID";
            public const string VehicleOutDateTime = "vehicleOutDateTime";
            public const string IsVehicleOut = "isVehicleOut";
            public const string Comments = "comments";
            public const string RepairPhases = "repairPhases";
            public const string RepairsCompletedChangeReasonType = "repairsCompletedChangeReasonType";
            public const string RepairsCompletedChangeReasonNotes = "repairsCompletedChangeReasonNotes";
        }

        #region Properties

        /// <summary>
        /// This is the only member read and written as required; every other scalar below is
        /// nullable and goes through the optional read and write calls.
        /// </summary>
        public long CustomerVisitID { get; set; }

        /// <summary>
        /// Each milestone group is a nullable ID, a nullable time and a nullable bool, so the flag
        /// has an unset state besides true and false, and the three values are kept independently
        /// of one another.
        /// </summary>
        public long? VehicleInID { get; set; }
        public System.DateTime? VehicleInDateTime { get; set; }
        public bool? IsVehicleIn { get; set; }

        public long? RepairStartedID { get; set; }
        public System.DateTime? RepairStartedDateTime { get; set; }
        public bool? IsRepairStarted { get; set; }

        public long? RepairCompletedID { get; set; }
        public System.DateTime? RepairCompletedDateTime { get; set; }
        public bool? IsRepairCompleted { get; set; }

        public long? VehicleOutID { get; set; }
        public System.DateTime? VehicleOutDateTime { get; set; }
        public bool? IsVehicleOut { get; set; }

        public string Comments { get; set; }

        /// <summary>
        /// Nullable so that a plan with no change reason can be read and written; it travels by
        /// enum name rather than by numeric value.
        /// </summary>
        public RepairsCompletedChangeReasonType? RepairsCompletedChangeReasonType { get; set; }
        public string RepairsCompletedChangeReasonNotes { get; set; }

        #endregion

        #region Public Members

        public override string XmlTagRoot 
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// versionNumber is not checked for any scalar here; it is only forwarded to
        /// CollectionXmlConverter for the phase list.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber) 
        {
            this.CustomerVisitID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.CustomerVisitID);
            this.VehicleInID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.VehicleInID);
            this.VehicleInDateTime   = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleInDateTime);
            this.IsVehicleIn = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsVehicleIn);
            this.RepairStartedID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RepairStartedID);
            this.RepairStartedDateTime   = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.RepairStartedDateTime);
            this.IsRepairStarted = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsRepairStarted);
            this.RepairCompletedID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RepairCompletedID);
            this.RepairCompletedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.RepairCompletedDateTime);
            this.IsRepairCompleted = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsRepairCompleted);
            this.VehicleOutID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.VehicleOutID);
            this.VehicleOutDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleOutDateTime);
            this.IsVehicleOut = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsVehicleOut);
            this.Comments = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Comments);

            // Phases sit between Comments and the change-reason pair in the stream, and they are
            // read into the existing readonly list rather than a new one.
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, this.RepairPhases, XmlTag.RepairPhases);

            // Parsed by enum name, so renaming a RepairsCompletedChangeReasonType member stops XML
            // written with the old name from reading back.
            this.RepairsCompletedChangeReasonType = XmlUtility.ReadOptionalElementAsEnumName<RepairsCompletedChangeReasonType>(xmlReader, XmlTag.RepairsCompletedChangeReasonType);
            this.RepairsCompletedChangeReasonNotes = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairsCompletedChangeReasonNotes);
        }

        /// <summary>
        /// Emits elements in exactly the order ReadXml consumes them, so a new member needs its
        /// write and its read inserted at the same position in both methods.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber) 
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerVisitID, this.CustomerVisitID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleInID, this.VehicleInID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleInDateTime, this.VehicleInDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsVehicleIn, this.IsVehicleIn);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairStartedID, this.RepairStartedID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairStartedDateTime, this.RepairStartedDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsRepairStarted, this.IsRepairStarted);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairCompletedID, this.RepairCompletedID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairCompletedDateTime, this.RepairCompletedDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsRepairCompleted, this.IsRepairCompleted);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleOutID, this.VehicleOutID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleOutDateTime, this.VehicleOutDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsVehicleOut, this.IsVehicleOut);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Comments, this.Comments);

            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, this.RepairPhases, XmlTag.RepairPhases);

            // Casting the nullable enum to System.Enum boxes it, so an unset value passes a null
            // reference and a set value passes the boxed enum member.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairsCompletedChangeReasonType, (System.Enum)this.RepairsCompletedChangeReasonType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairsCompletedChangeReasonNotes, this.RepairsCompletedChangeReasonNotes);
        }

        #endregion

        /// <summary>
        /// Readonly, so the list instance is never replaced; both XML methods work on this same
        /// instance, and its contents change only by adding or removing items.
        /// </summary>
        public readonly System.Collections.Generic.List<CustomerVisitRepairPhase> RepairPhases =
            new System.Collections.Generic.List<CustomerVisitRepairPhase>();
    }
}
