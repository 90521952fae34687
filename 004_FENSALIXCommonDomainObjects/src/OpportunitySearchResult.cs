/*
 * Carries a flat summary of one repair order (IDs, estimate totals, vehicle, adjuster and
 * repair-progress fields, the vehicle owner and recent notes) and converts it to and from
 * versioned XML under the oppSearchResult root. ReadXml and WriteXml walk the child elements in
 * one fixed order, and both take a version number. The writer passes threshold versions for newer
 * elements and removes note categories from a copy of the notes for lower versions. The reader
 * reads most later elements as optional and turns missing bool flags into false. VehicleOwner and
 * LatestNotes are readonly instances that ReadXml fills in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// <para>Contains basic information about a <see cref="RepairOrder" />.</para>
    /// </summary>
    public class OpportunitySearchResult : XmlVersionConvertableBase
    {
        #region Xml String Tags

        /// <summary>
        /// Element names used by both ReadXml and WriteXml, so a changed value alters both sides at
        /// once and XML written with the old name no longer matches. Some names differ from their
        /// properties: InsuranceCompanyName uses insCo, CustomerVisitStage uses stage and
        /// FileStatus uses status.
        /// </summary>
        private static class XmlTag
        {
            public const string AdjusterName = "adjusterName";
            public const string AdjusterPhoneExtension = "adjPhoneExtension";
            public const string AdjusterPhoneNumber = "adjPhoneNum";
            public const string AdjusterPhoneType = "adjPhoneType";
            public const string ClaimNumber = "claimNum";
            public const string ClosedDateTime = "closedDateTime";
            public const string CreatedDateTime = "createdDateTime";
            public const string CurrentRepairPhaseName = "currentRepairPhaseName";

            public const string CustomerVisitStage = "stage";
            public const string Deductible = "deductible";
            public const string EstimateCustomerPayAmount = "estimateCustomerPayAmount";
            public const string EstimateGrossTotalAmount = "estimateGrossTotalAmount";
            public const string EstimateID = "estimateID";
            public const string EstimateInsurancePayAmount = "estimateInsurancePayAmount";
            public const string EstimateSourceVendorCode = "estimateSourceVendorCode";
            public const string EstimateTotalLaborHours = "estimateTotalLaborHours";
            public const string EstimateSupplementNumber = "estimateSupplementNumber";
            public const string IsEstimateLocked = "isEstimateLocked";

            public const string FileStatus = "status";
            public const string HatNumber = "hatNumber";
            public const string InsuranceCompany = "insCo";
            public const string IsLinked = "isLinked";
            public const string IsRepairCompleted = "isRepairCompleted";
            public const string IsRepairStarted = "isRepairStarted";
            public const string IsTotalLoss = "isTotalLoss";
            public const string IsVehicleIn = "isVehicleIn";
            public const string IsVehicleOut = "isVehicleOut";
            public const string ItemID = "itemID";
            public const string LatestNotes = "latestNotes";
            public const string PartPriceChangeExists = "partPriceChangeExists";
            public const string PrimaryPhotoGuid = "primaryPhotoGuid";
            public const string RecommendedEstimateID = "recommendedEstimateID";
            public const string RepairCompletedDateTime = "repairCompletedDateTime";
            public const string RepairFacilityID = "repairFacilityID";
            public const string RepairFacilityName = "repairFacilityName";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string RepairStartedDateTime = "repairStartedDateTime";
            public const string Root = "oppSearchResult";
            public const string ServiceWriterDisplayName = "serviceWriterDisplayName";
            public const string VehicleExteriorColor = "vehExtColor";
            public const string VehicleInDateTime = "vehicleInDateTime";
            public const string VehicleLicenseNumber = "vehLicNum";
            public const string VehicleMake = "vehMake";
            public const string VehicleModel = "vehModel";
            public const string VehicleOutDateTime = "vehicleOutDateTime";
            public const string VehicleVin = "vehVin";
            public const string VehicleYear = "vehYear";
            public const string IsExternal = "isExternal";
            public const string IsAssignmentUpdated = "isAssignmentUpdated";
            public const string IsAssignmentCancelled = "isAssignmentCancelled";

            // Added Version 17
            public const string LinesExist = "linesExist";

            // Added Version 33
            public const string AssignmentType = "assignmentType";

            // Added Version 42
            public const string CentralReviewStatus = "centralReviewStatus";

            // Added Version 67
            public const string IsOpenShop = "isOpenShop";

            // Added version 91
            public const string ChangeReviewPathwaysXmlID = "changeReviewPathwaysXmlID";

            // Added version 97
            public const string InsuranceReviewStatus = "insuranceReviewStatus";
        }

        #endregion Xml String Tags

        /// <summary>
        /// Static access to the root tag lets callers recognise or build an oppSearchResult element
        /// without an instance.
        /// </summary>
        public static string XmlRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Returns the same constant as the static XmlRoot, so the instance and static root names
        /// cannot drift apart.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// If an estimate has been imported into the repair order or a recommended estimate is selected then
        /// there must have been a cost change between the original estimate and the recommended estimate
        /// </summary>
        public bool PartPriceChangeExists { get; set; }

        /// <summary>
        /// A readonly List of Notes that cannot be edited externally.
        /// </summary>
        public readonly List<Note> LatestNotes = new List<Note>();

        /// <summary>
        /// A readonly Contact object that represents the Vehicle Owner.
        /// </summary>
        public readonly Contact VehicleOwner = new Contact(ContactType.VehicleOwner);

        /// <summary>
        /// Gives the owner an empty primary address and two empty phones, so a new result exposes
        /// objects rather than null there. Because VehicleOwner is readonly, ReadXml reads into
        /// this same Contact rather than replacing it.
        /// </summary>
        public OpportunitySearchResult()
        {
            VehicleOwner.PrimaryAddress = new ContactAddress();
            VehicleOwner.PrimaryPhone = new ContactPhone();
            VehicleOwner.SecondaryPhone = new ContactPhone();
        }

        /// <summary>
        /// ItemID, IsLinked, IsTotalLoss, RepairFacilityID and RepairFacilityName open the XML in
        /// that order and are read with the required helpers, and RecommendedEstimateID follows
        /// them as an optional element.
        /// </summary>
        public long ItemID { get; set; }

        /// <summary>
        /// Has no entry in XmlTag: it is read and written as its own element through
        /// RepairOrderPriority's ReadFullXml and WriteFullXml. WriteXml calls WriteFullXml on it
        /// without a null check, so it must be set before writing.
        /// </summary>
        public RepairOrderPriority Priority { get; set; }

        public int RepairFacilityID { get; set; }

        public string RepairFacilityName { get; set; }

        public long? RecommendedEstimateID { get; set; }

        public long? EstimateID { get; set; }

        public bool IsLinked { get; set; }

        public bool IsTotalLoss { get; set; }

        /// <summary>
        /// CreatedDateTime is a required element, while ClosedDateTime is optional and is written
        /// with its own serialization mode.
        /// </summary>
        public DateTime CreatedDateTime { get; set; }

        public DateTime? ClosedDateTime { get; set; }

        /// <summary>
        /// Optional in the XML: written only when non-null and the version is at least 4, and read
        /// only when the reader stands on RepairOrderCancelReason.XmlRootTag; otherwise it keeps
        /// its current value, which is null on a new instance.
        /// </summary>
        public RepairOrderCancelReason CancelReason { get; set; }

        public string RepairOrderNumber { get; set; }

        public string ServiceWriterDisplayName { get; set; }

        public string InsuranceCompanyName { get; set; }

        public decimal? Deductible { get; set; }

        public string ClaimNumber { get; set; }

        public string AdjusterName { get; set; }

        public string AdjusterPhoneNumber { get; set; }

        public string AdjusterPhoneExtension { get; set; }

        public ContactPhoneType? AdjusterPhoneType { get; set; }

        public CustomerVisitStage CustomerVisitStage { get; set; }

        public FileStatus FileStatus { get; set; }

        public string HatNumber { get; set; }

        public string VehicleVin { get; set; }

        public short? VehicleYear { get; set; }

        public string VehicleMake { get; set; }

        public string VehicleModel { get; set; }

        public string VehicleLicenseNumber { get; set; }

        public string VehicleExteriorColor { get; set; }

        /// <summary>
        /// The four estimate amounts are optional decimals, so a missing element gives null rather
        /// than zero.
        /// </summary>
        public decimal? EstimateGrossTotalAmount { get; set; }

        public decimal? EstimateCustomerPayAmount { get; set; }

        public decimal? EstimateInsurancePayAmount { get; set; }

        public decimal? EstimateTotalLaborHours { get; set; }

        public string EstimateSourceVendorCode { get; set; }

        public string EstimateSupplementNumber { get; set; }

        /// <summary>
        /// IsEstimateLocked and the repair-progress flags below are nullable, so a missing element
        /// stays null instead of becoming false. The plain bool flags further down are the ones
        /// ReadXml defaults to false.
        /// </summary>
        public bool? IsEstimateLocked { get; set; }

        /// <summary>
        /// This could be null because vehInDateTime could be null
        /// </summary>
        public DateTime? VehicleInDateTime { get; set; }

        public bool? IsVehicleIn { get; set; }

        public DateTime? RepairStartedDateTime { get; set; }

        public bool? IsRepairStarted { get; set; }

        public DateTime? RepairCompletedDateTime { get; set; }

        public bool? IsRepairCompleted { get; set; }

        public DateTime? VehicleOutDateTime { get; set; }

        public bool? IsVehicleOut { get; set; }

        public string CurrentRepairPhaseName { get; set; }

        /// <summary>
        /// Optional Guid read with ReadOptionalElementAsGuid.
        /// </summary>
        public Guid? PrimaryPhotoGuid { get; set; }

        /// <summary>
        /// IsExternal, IsAssignmentUpdated, IsAssignmentCancelled, LinesExist and IsOpenShop are
        /// gated by version only when writing; ReadXml reads them as optional at every version.
        /// </summary>
        public bool IsExternal { get; set; }

        public bool IsAssignmentUpdated { get; set; }

        public bool IsAssignmentCancelled { get; set; }

        public bool LinesExist { get; set; }

        public AssignmentType? AssignmentType { get; set; }

        public CentralReviewStatus? CentralReviewStatus { get; set; }

        public bool IsOpenShop { get; set; }

        /// <summary>
        /// Written only from threshold version 42, after the notes, and read as optional at any
        /// version.
        /// </summary>
        public long? ChangeReviewPathwaysXmlID { get; set; }

        public InsuranceReviewStatusType? InsuranceReviewStatus { get; set; }

        /// <summary>
        /// Consumes child elements strictly in the order WriteXml produces them, so adding or
        /// moving an element here must be mirrored there. The version number is checked directly
        /// only for PartPriceChangeExists and is passed on to VehicleOwner and the notes
        /// collection. The flags, enums and IDs that WriteXml gates by version are read here as
        /// optional whatever the version.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ItemID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ItemID);
            IsLinked = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked);
            IsTotalLoss = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsTotalLoss);
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            RepairFacilityName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairFacilityName);
            RecommendedEstimateID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RecommendedEstimateID);
            // Version 1 XML has no partPriceChangeExists element, matching the writer's threshold
            // of 2; there the property keeps its current value, which is false on a new instance.
            if (versionNumber >= 2)
            {
                PartPriceChangeExists = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.PartPriceChangeExists);
            }
            EstimateID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.EstimateID);
            // Reads the whole priority element into a fresh RepairOrderPriority and casts the
            // returned object back to that type.
            Priority = (RepairOrderPriority)new RepairOrderPriority().ReadFullXml(xmlReader);
            CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            ClosedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ClosedDateTime);
            // Checks the current element name because the cancel reason may be absent: XML written
            // for version 3, or with no reason set, has no such element, and reading moves on to
            // repairOrderNumber.
            if (xmlReader.Name == RepairOrderCancelReason.XmlRootTag)
            {
                CancelReason = (RepairOrderCancelReason)new RepairOrderCancelReason().ReadFullXml(xmlReader);
            }
            // From here to PrimaryPhotoGuid every element is optional except the required enum
            // names stage and status.
            RepairOrderNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairOrderNumber);
            ServiceWriterDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterDisplayName);
            InsuranceCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompany);
            Deductible = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.Deductible);
            ClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ClaimNumber);
            AdjusterName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AdjusterName);
            AdjusterPhoneNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AdjusterPhoneNumber);
            AdjusterPhoneExtension = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AdjusterPhoneExtension);
            // Enum values travel as their names, matching the (Enum) casts in WriteXml.
            // AdjusterPhoneType may come back null, while CustomerVisitStage and FileStatus are
            // required.
            AdjusterPhoneType = XmlUtility.ReadOptionalElementAsEnumName<ContactPhoneType>(xmlReader, XmlTag.AdjusterPhoneType);
            CustomerVisitStage = XmlUtility.ReadRequiredElementAsEnumName<CustomerVisitStage>(xmlReader, XmlTag.CustomerVisitStage);
            FileStatus = XmlUtility.ReadRequiredElementAsEnumName<FileStatus>(xmlReader, XmlTag.FileStatus);
            HatNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.HatNumber);
            VehicleVin = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleVin);
            VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
            VehicleMake = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMake);
            VehicleModel = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModel);
            VehicleLicenseNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleLicenseNumber);
            VehicleExteriorColor = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleExteriorColor);
            EstimateGrossTotalAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateGrossTotalAmount);
            EstimateCustomerPayAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateCustomerPayAmount);
            EstimateInsurancePayAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateInsurancePayAmount);
            EstimateTotalLaborHours = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateTotalLaborHours);
            EstimateSourceVendorCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.EstimateSourceVendorCode);
            EstimateSupplementNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.EstimateSupplementNumber);
            IsEstimateLocked = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsEstimateLocked);
            // Each repair milestone is read as a date followed by its flag, in the pairs vehicle
            // in, repair started, repair completed and vehicle out, and the writer keeps the same
            // pairing and order.
            VehicleInDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleInDateTime);
            IsVehicleIn = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsVehicleIn);
            RepairStartedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.RepairStartedDateTime);
            IsRepairStarted = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsRepairStarted);
            RepairCompletedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.RepairCompletedDateTime);
            IsRepairCompleted = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsRepairCompleted);
            VehicleOutDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleOutDateTime);
            IsVehicleOut = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsVehicleOut);
            CurrentRepairPhaseName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CurrentRepairPhaseName);
            PrimaryPhotoGuid = XmlUtility.ReadOptionalElementAsGuid(xmlReader, XmlTag.PrimaryPhotoGuid);
            // A missing element becomes false, so XML that omits these flags reads the same as XML
            // that writes them as false.
            IsExternal = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsExternal) ?? false;
            IsAssignmentUpdated = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsAssignmentUpdated) ?? false;
            IsAssignmentCancelled = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsAssignmentCancelled) ?? false;
            LinesExist = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.LinesExist) ?? false;
            AssignmentType = XmlUtility.ReadOptionalElementAsEnumName<DomainObjects.AssignmentType>(xmlReader, XmlTag.AssignmentType);
            // AssignmentType and CentralReviewStatus stay null when their elements are missing,
            // unlike the bool flags around them.
            CentralReviewStatus = XmlUtility.ReadOptionalElementAsEnumName<DomainObjects.CentralReviewStatus>(xmlReader, XmlTag.CentralReviewStatus);
            IsOpenShop = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsOpenShop) ?? false;

            // The owner, the notes and the two last elements follow all scalar fields here and in
            // WriteXml, and VehicleOwner and the notes collection receive the same version number.
            VehicleOwner.ReadFullXml(xmlReader, versionNumber);
            // Reads the notes into the existing readonly list rather than assigning a new one.
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, LatestNotes, XmlTag.LatestNotes);
            ChangeReviewPathwaysXmlID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ChangeReviewPathwaysXmlID);
            InsuranceReviewStatus = XmlUtility.ReadOptionalElementAsEnumName<DomainObjects.InsuranceReviewStatusType>(xmlReader, XmlTag.InsuranceReviewStatus);
        }

        /// <summary>
        /// Emits child elements in the order ReadXml consumes them. Newer elements go through the
        /// VersionXml helpers with a threshold, for example 2 for partPriceChangeExists and 26 for
        /// isOpenShop. Notes are filtered by category on a copy before being written.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Mustang's version number and the current FENSALIX-One Estimating/Views version number are out of sync.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ItemID, ItemID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsLinked, IsLinked);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsTotalLoss, IsTotalLoss);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityName, RepairFacilityName);
            // RecommendedEstimateID and EstimateID sit on either side of partPriceChangeExists, so
            // for version 1 the two optional IDs are written next to each other.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RecommendedEstimateID, RecommendedEstimateID);
            // PartPriceChangeExists is written and read only from version 2 upward.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.PartPriceChangeExists, versionNumber, 2, PartPriceChangeExists);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateID, EstimateID);

            // Unlike the cancel reason below, Priority is written without a null check.
            Priority.WriteFullXml(xmlWriter);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, CreatedDateTime);
            // Only ClosedDateTime passes XmlDateTimeSerializationMode.Unspecified; the other dates
            // use the overload without a mode, so changing this mode affects this one element.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClosedDateTime, ClosedDateTime, XmlDateTimeSerializationMode.Unspecified);
            // Both conditions must hold. With a reason set and version 3, nothing is written, so
            // ReadXml finds no cancel-reason element and leaves CancelReason as it was.
            if (CancelReason != null && versionNumber >= 4)
            {
                CancelReason.WriteFullXml(xmlWriter);
            }
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterDisplayName, ServiceWriterDisplayName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceCompany, InsuranceCompanyName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Deductible, Deductible);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClaimNumber, ClaimNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AdjusterName, AdjusterName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AdjusterPhoneNumber, AdjusterPhoneNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AdjusterPhoneExtension, AdjusterPhoneExtension);
            // The (Enum) casts select the Enum overloads, so values are written as names that
            // ReadXml parses back with the EnumName helpers; a null nullable enum casts to a null
            // Enum reference.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AdjusterPhoneType, (Enum)AdjusterPhoneType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerVisitStage, (Enum)CustomerVisitStage);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FileStatus, (Enum)FileStatus);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.HatNumber, HatNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleVin, VehicleVin);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, VehicleYear);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMake, VehicleMake);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModel, VehicleModel);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleLicenseNumber, VehicleLicenseNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleExteriorColor, VehicleExteriorColor);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateGrossTotalAmount, EstimateGrossTotalAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateCustomerPayAmount, EstimateCustomerPayAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateInsurancePayAmount, EstimateInsurancePayAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateTotalLaborHours, EstimateTotalLaborHours);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateSourceVendorCode, EstimateSourceVendorCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateSupplementNumber, EstimateSupplementNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsEstimateLocked, IsEstimateLocked);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleInDateTime, VehicleInDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsVehicleIn, IsVehicleIn);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairStartedDateTime, RepairStartedDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsRepairStarted, IsRepairStarted);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairCompletedDateTime, RepairCompletedDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsRepairCompleted, IsRepairCompleted);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleOutDateTime, VehicleOutDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsVehicleOut, IsVehicleOut);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CurrentRepairPhaseName, CurrentRepairPhaseName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PrimaryPhotoGuid, PrimaryPhotoGuid);
            // The thresholds here are 3, 5, 13, 22 and 26. On reading, these elements are
            // optional, and the bool ones fall back to false when absent.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsExternal, versionNumber, 3, IsExternal);
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsAssignmentUpdated, versionNumber, 3, IsAssignmentUpdated);
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsAssignmentCancelled, versionNumber, 3, IsAssignmentCancelled);
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.LinesExist, versionNumber, 5, LinesExist);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.AssignmentType, versionNumber, 13, (Enum)AssignmentType);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.CentralReviewStatus, versionNumber, 22, (Enum)CentralReviewStatus);
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsOpenShop, versionNumber, 26, IsOpenShop);

            // Written after all scalar elements and before the notes, with the same version
            // number, matching where ReadXml reads it.
            VehicleOwner.WriteFullXml(xmlWriter, versionNumber);

            // The filters below remove notes from a copy of LatestNotes, so this object keeps all
            // of its notes after writing for an old version.
            // Lower versions pass more filters: version 30, for example, is cut by all four.
            var notesToWrite = new List<Note>(LatestNotes);
            // Worked example: a CallGeneral note is dropped below version 31, an EmailGeneral note
            // below 37 and a ContactCenter note below 38. From version 38 up no filter runs, and
            // every note in LatestNotes is written.
            if (versionNumber < 31)
            {
                // Versions prior to 31 do not handle some of the newer notes types such as NoteCategoryType.EmailRepairDelayed, NoteCategoryType.TextAutomaticStatusUpdate, etc,
                // so lets filter those out of the list before sending them down.
                var removalList = new NoteCategoryType[] { NoteCategoryType.WebCustomerMessage,
                    NoteCategoryType.WebReply,
                    NoteCategoryType.CallSellRepair, 
                    NoteCategoryType.CallUpdateStatus, 
                    NoteCategoryType.CallRepairDelayed, 
                    NoteCategoryType.CallRepairComplete, 
                    NoteCategoryType.CallGeneral, 
                    NoteCategoryType.EmailAutomaticStatusUpdate, 
                    NoteCategoryType.EmailReply, 
                    NoteCategoryType.EmailCustomerMessage, 
                    NoteCategoryType.TextAutomaticStatusUpdate, 
                    NoteCategoryType.TextReply, 
                    NoteCategoryType.TextCustomerMessage,
                    
                };
                // Enumerable.Contains tests each note's category against the array; every note
                // needs a non-null Type, since x.Type is read for each one.
                notesToWrite.RemoveAll(delegate(Note x) { return removalList.Contains(x.Type.CategoryType); });
            }

            // Adds to the earlier filter: at version 32 these seven categories are removed and the
            // two later filters also run, but the version-31 list is kept.
            if (versionNumber < 33)
            {
                // These Categories are just to track the msgStatus of a heartbeat update and should Never be sent to an external system.
                notesToWrite.RemoveAll(delegate(Note x) { return x.Type.CategoryType == NoteCategoryType.CSISurveyReceived
                                         || x.Type.CategoryType == NoteCategoryType.PostDeliveryFeedbackReceived
                                         || x.Type.CategoryType == NoteCategoryType.HotSheetAcknowledged
                                         || x.Type.CategoryType == NoteCategoryType.EmailCSISurveySent
                                         || x.Type.CategoryType == NoteCategoryType.TextCSISurveySent
                                         || x.Type.CategoryType == NoteCategoryType.EmailPostDeliverySurveySent
                                         || x.Type.CategoryType == NoteCategoryType.TextPostDeliverySurveySent; });
            }

            // Removes eight email and text categories. At version 36 this filter and the next one
            // run, while the first two do not.
            if (versionNumber < 37)
            {
                notesToWrite.RemoveAll(delegate(Note x) { return x.Type.CategoryType == NoteCategoryType.EmailRepairDelayed
                                         || x.Type.CategoryType == NoteCategoryType.EmailRepairComplete
                                         || x.Type.CategoryType == NoteCategoryType.EmailStatusUpdate
                                         || x.Type.CategoryType == NoteCategoryType.EmailGeneral
                                         || x.Type.CategoryType == NoteCategoryType.TextRepairDelayed
                                         || x.Type.CategoryType == NoteCategoryType.TextRepairComplete
                                         || x.Type.CategoryType == NoteCategoryType.TextStatusUpdate
                                         || x.Type.CategoryType == NoteCategoryType.TextGeneral; });
            }

            // Version 37 is the one version cut by this filter alone; from 38 up, ContactCenter
            // notes are written.
            if (versionNumber < 38)
            {
                // We should only pass Notes that are In the Webspoke Exchange Domain.
                notesToWrite.RemoveAll(delegate(Note x) { return x.Type.CategoryType == NoteCategoryType.ContactCenter; });
            }

            // Writes the filtered copy under the latestNotes tag. ChangeReviewPathwaysXmlID and
            // InsuranceReviewStatus follow with thresholds 42 and 46, matching their place after
            // the notes in ReadXml.
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, notesToWrite, XmlTag.LatestNotes);

            // Added version 91
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.ChangeReviewPathwaysXmlID, versionNumber, 42, ChangeReviewPathwaysXmlID);

            // added version 97
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.InsuranceReviewStatus, versionNumber, 46, (Enum)InsuranceReviewStatus);
        }
    }
}
