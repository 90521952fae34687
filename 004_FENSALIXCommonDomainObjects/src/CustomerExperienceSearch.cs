/*
 * Defines two XML-serializable shapes for a customer-experience search. The criteria object
 * carries a facility, an optional service writer and an unassigned flag. The result row describes
 * one repair order with customer, vehicle, status-milestone and contact fields. Each class names
 * its element tags in a private XmlTag table, reads them in ReadXml and writes them in WriteXml in
 * one fixed sequence, so the two methods must list elements in the same order. The criteria class
 * derives from XmlConvertableBase and takes no version. The result class derives from
 * XmlVersionConvertableBase and uses the version number only when writing, passing it with a
 * VersionID constant to XmlUtility for the elements at the end of the row.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// RepairFacilityID and IsServiceWriterUnassigned go through the required helpers on both
    /// sides. ServiceWriterWorkerID is the only element handled by the optional helpers, which
    /// matches its int? type.
    /// </summary>
    public sealed class CustomerExperienceSearchCriteria : XmlConvertableBase
    {
        /// <summary>
        /// Element names shared by ReadXml and WriteXml. XML names are case-sensitive, so each
        /// string is the exact wire name and changing one changes the format this class reads and
        /// writes.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "customerExperienceSearchCriteria";
            public const string RepairFacilityID = "repairFacilityID";
            public const string ServiceWriterWorkerID = "serviceWriterWorkerID";
            public const string IsServiceWriterUnassigned = "isServiceWriterUnassigned";
        }

        #region Properties

        public int RepairFacilityID { get; set; }
        public int? ServiceWriterWorkerID { get; set; }
        public bool IsServiceWriterUnassigned { get; set; }

        #endregion

        #region XmlConvertableBase implementation

        /// <summary>
        /// Static copy of the root tag, so callers can locate or build this element without an
        /// instance. It returns the same constant as XmlTagRoot below, and the two must stay equal.
        /// </summary>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Override of the base class's root-name member, backed by the same constant as the static
        /// XmlRootTag.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the children in exactly the order WriteXml writes them. XmlReader is forward-only,
        /// so reordering one side without the other makes the reader look for the wrong element
        /// next.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            RepairFacilityID = xmlReader.ReadRequiredElementAsInt32(XmlTag.RepairFacilityID);
            // Read with the optional variant into a nullable int, unlike the two required fields
            // around it.
            ServiceWriterWorkerID = xmlReader.ReadOptionalElementAsInt32(XmlTag.ServiceWriterWorkerID);
            IsServiceWriterUnassigned = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsServiceWriterUnassigned);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            // The optional write mirrors the optional read of the nullable worker ID.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterWorkerID, ServiceWriterWorkerID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsServiceWriterUnassigned, IsServiceWriterUnassigned);
        }

        #endregion
    }

    /// <summary>
    /// RepairOrderID and IsRepairDelayed are the only elements read and written with the required
    /// helpers. Priority is a nested object, and every other field is nullable or a string handled
    /// by the optional helpers.
    /// </summary>
    public sealed class CustomerExperienceSearchResult : XmlVersionConvertableBase
    {
        /// <summary>
        /// No tag exists for Priority because RepairOrderPriority serializes itself as a full
        /// element. The RepairCompleteDate tag carries the RepairCompletedDate property.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "customerExperienceSearchResult";
            public const string RepairOrderID = "repairOrderID";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string HatNumber = "hatNumber";
            public const string CallPlanID = "callPlanID";
            public const string CustomerFirstName = "customerFirstName";
            public const string CustomerLastName = "customerLastName";
            public const string CustomerCompanyName = "customerCompanyName";
            public const string VehicleYear = "vehicleYear";
            public const string VehicleMake = "vehicleMake";
            public const string VehicleModel = "vehicleModel";
            public const string LastContactDate = "lastContactDate";
            public const string LastSellRepairDate = "lastSellRepairDate";
            public const string LastCallForPickupDate = "lastCallForPickupDate";
            public const string IsRepairDelayed = "isRepairDelayed";
            public const string IsVehicleIn = "isVehicleIn";
            public const string VehicleInDate = "VehicleInDate";
            public const string IsRepairStarted = "isRepairStarted";
            public const string RepairStartedDate = "repairStartedDate";
            public const string IsRepairComplete = "isRepairComplete";
            public const string RepairCompleteDate = "repairCompleteDate";
            public const string IsVehicleOut = "isVehicleOut";
            public const string VehicleOutDate = "vehicleOutDate";
            public const string DueDate = "dueDate";
            public const string LinesExist = "linesExist";
            public const string IsHotSheet = "isHotSheet";
            public const string CsiSurveyCreatedDate = "csiSurveyCreatedDate";
            public const string FollowUpDate = "followUpDate";
            public const string LastManualContactDate = "lastManualContactDate";
            public const string LastCustomerContactDate = "lastCustomerContactDate";
            public const string CommPreferenceType = "commPreferenceType";
            public const string ContactCustomerFirstName = "contactCustomerFirstName";
            public const string ContactCustomerLastName = "contactCustomerLastName";
            public const string ContactCustomerCompanyName = "contactCustomerCompanyName";
        }

        #region Properties

        public long RepairOrderID { get; set; }
        public string RepairOrderNumber { get; set; }
        public string HatNumber { get; set; }
        public int? CallPlanID { get; set; }
        /// <summary>
        /// Not a plain element: this property is read and written as a whole nested
        /// RepairOrderPriority object.
        /// </summary>
        public RepairOrderPriority Priority { get; set; }
        public Boolean? LinesExist { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerCompanyName { get; set; }
        public Int16? VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public DateTime? LastContactDate { get; set; }
        public DateTime? LastSellRepairDate { get; set; }
        public DateTime? LastCallForPickupDate { get; set; }
        public bool IsRepairDelayed { get; set; }
        public Boolean? IsVehicleIn { get; set; }
        public DateTime? VehicleInDate { get; set; }
        public Boolean? IsRepairStarted { get; set; }
        public DateTime? RepairStartedDate { get; set; }
        public Boolean? IsRepairComplete { get; set; }
        public DateTime? RepairCompletedDate { get; set; }
        public Boolean? IsVehicleOut { get; set; }
        public DateTime? VehicleOutDate { get; set; }
        public DateTime? DueDate { get; set; }
        public bool? IsHotSheet { get; set; }
        public DateTime? CsiSurveyCreatedDate { get; set; }
        public DateTime? FollowUpDate { get; set; }
        public DateTime? LastManualContactDate { get; set; }
        public DateTime? LastCustomerContactDate { get; set; }
        /// <summary>
        /// Held as an enum here but carried in XML as its numeric byte value; see ReadXml and
        /// WriteXml.
        /// </summary>
        public CommPreferenceType? CommPreferenceType { get; set; }
        public string ContactCustomerFirstName { get; set; }
        public string ContactCustomerLastName { get; set; }
        public string ContactCustomerCompanyName { get; set; }

        #endregion

        #region XmlConvertableBase implementation

        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Consumes elements strictly in write order and never looks at versionNumber. Every field
        /// that WriteXml passes through the versioned helper is read here with an optional reader,
        /// so the read side has no version branch.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);
            RepairOrderNumber = xmlReader.ReadOptionalElement(XmlTag.RepairOrderNumber);
            HatNumber = xmlReader.ReadOptionalElement(XmlTag.HatNumber);
            CallPlanID = xmlReader.ReadOptionalElementAsInt32(XmlTag.CallPlanID);
            // Priority sits between CallPlanID and LinesExist. A fresh RepairOrderPriority reads
            // its own full XML, and the returned object is cast back to the property type. This
            // slot must match the WriteFullXml call in WriteXml.
            Priority = (RepairOrderPriority)new RepairOrderPriority().ReadFullXml(xmlReader);
            LinesExist = xmlReader.ReadOptionalElementAsBoolean(XmlTag.LinesExist);
            CustomerFirstName = xmlReader.ReadOptionalElement(XmlTag.CustomerFirstName);
            CustomerLastName = xmlReader.ReadOptionalElement(XmlTag.CustomerLastName);
            CustomerCompanyName = xmlReader.ReadOptionalElement(XmlTag.CustomerCompanyName);
            VehicleYear = xmlReader.ReadOptionalElementAsInt16(XmlTag.VehicleYear);
            VehicleMake = xmlReader.ReadOptionalElement(XmlTag.VehicleMake);
            VehicleModel = xmlReader.ReadOptionalElement(XmlTag.VehicleModel);
            LastContactDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.LastContactDate);
            LastSellRepairDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.LastSellRepairDate);
            LastCallForPickupDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.LastCallForPickupDate);
            // The only boolean read with the required helper, matching its non-nullable bool type.
            IsRepairDelayed = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsRepairDelayed);
            IsVehicleIn = xmlReader.ReadOptionalElementAsBoolean(XmlTag.IsVehicleIn);
            VehicleInDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.VehicleInDate);
            IsRepairStarted = xmlReader.ReadOptionalElementAsBoolean(XmlTag.IsRepairStarted);
            RepairStartedDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.RepairStartedDate);
            IsRepairComplete = xmlReader.ReadOptionalElementAsBoolean(XmlTag.IsRepairComplete);
            RepairCompletedDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.RepairCompleteDate);
            IsVehicleOut = xmlReader.ReadOptionalElementAsBoolean(XmlTag.IsVehicleOut);
            VehicleOutDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.VehicleOutDate);
            DueDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.DueDate);
            IsHotSheet = xmlReader.ReadOptionalElementAsBoolean(XmlTag.IsHotSheet);
            CsiSurveyCreatedDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.CsiSurveyCreatedDate);
            FollowUpDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.FollowUpDate);
            LastManualContactDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.LastManualContactDate);
            LastCustomerContactDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.LastCustomerContactDate);
            // The preference arrives as a byte?. A value such as 2 becomes (CommPreferenceType)2,
            // and no value sets the property to null. The enum cast does not check that the byte
            // names a defined member.
            byte? commPreferenceType = xmlReader.ReadOptionalElementAsByte(XmlTag.CommPreferenceType);
            CommPreferenceType = commPreferenceType.HasValue ? (CommPreferenceType)commPreferenceType.Value : (CommPreferenceType?)null;
            ContactCustomerFirstName = xmlReader.ReadOptionalElement(XmlTag.ContactCustomerFirstName);
            ContactCustomerLastName = xmlReader.ReadOptionalElement(XmlTag.ContactCustomerLastName);
            ContactCustomerCompanyName = xmlReader.ReadOptionalElement(XmlTag.ContactCustomerCompanyName);

        }

        /// <summary>
        /// Writes elements in the same order ReadXml consumes them. Everything through DueDate is
        /// written the same way for any versionNumber. From IsHotSheet on, each call passes
        /// versionNumber with a VersionID constant so XmlUtility can apply the version to that
        /// element.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.HatNumber, HatNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CallPlanID, CallPlanID);
            // Writes the nested priority object in the slot ReadXml expects, between CallPlanID
            // and LinesExist.
            Priority.WriteFullXml(xmlWriter);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LinesExist, LinesExist);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerFirstName, CustomerFirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerLastName, CustomerLastName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerCompanyName, CustomerCompanyName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, VehicleYear);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMake, VehicleMake);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModel, VehicleModel);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LastContactDate, LastContactDate);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LastSellRepairDate, LastSellRepairDate);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LastCallForPickupDate, LastCallForPickupDate);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsRepairDelayed, IsRepairDelayed);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsVehicleIn, IsVehicleIn);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleInDate, VehicleInDate);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsRepairStarted, IsRepairStarted);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairStartedDate, RepairStartedDate);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsRepairComplete, IsRepairComplete);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairCompleteDate, RepairCompletedDate);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsVehicleOut, IsVehicleOut);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleOutDate, VehicleOutDate);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DueDate, DueDate);
            // From here on, each element goes through the versioned helper with one of three
            // VersionID constants. ConvertChanges201106 covers three fields, ConvertChanges201109
            // covers one, and ConvertChanges201201 covers the last five.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.IsHotSheet, versionNumber, VersionID.ConvertChanges201106, IsHotSheet);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.CsiSurveyCreatedDate, versionNumber, VersionID.ConvertChanges201106, CsiSurveyCreatedDate);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.FollowUpDate, versionNumber, VersionID.ConvertChanges201106, FollowUpDate);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.LastManualContactDate, versionNumber, VersionID.ConvertChanges201109, LastManualContactDate);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.LastCustomerContactDate, versionNumber, VersionID.ConvertChanges201201, LastCustomerContactDate);
            // Converts the enum back to its byte value, or to a null byte? when unset, mirroring
            // the byte read in ReadXml. For example, a preference with underlying value 2 is
            // passed as 2.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.CommPreferenceType, versionNumber, VersionID.ConvertChanges201201, CommPreferenceType.HasValue ? (byte?)(byte)CommPreferenceType.Value : null);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.ContactCustomerFirstName, versionNumber, VersionID.ConvertChanges201201, ContactCustomerFirstName);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.ContactCustomerLastName, versionNumber, VersionID.ConvertChanges201201, ContactCustomerLastName);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.ContactCustomerCompanyName, versionNumber, VersionID.ConvertChanges201201, ContactCustomerCompanyName);
        }

        #endregion
    }
}
