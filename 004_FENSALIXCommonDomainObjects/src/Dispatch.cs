/*
 * Dispatch holds one dispatch record and converts it to and from XML whose layout depends on a
 * version number. ReadXml pulls child elements in a fixed sequence through XmlUtility helpers, and
 * WriteXml emits them in the same sequence, so the two methods must always be changed together.
 * Nested data (a user stamp, the contact and note collections and a referrer) is handed to its own
 * serializer partway through the stream. Elements added at versions 40 and 43 are written only for
 * targets at or past that threshold, while the reader treats them as optional so older XML still
 * loads.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System;
using System.Collections.Generic;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// The base class supplies the versioned conversion entry points; this class supplies the root
	/// tag and the per-field read and write sequences.
	/// </summary>
	public class Dispatch : XmlVersionConvertableBase
	{
		/// <summary>
		/// Static copy of the root element name, so callers can get it without an instance; it must
		/// stay equal to XmlTag.Root, which the XmlTagRoot override returns.
		/// </summary>
		public static string XmlRootTag
		{
			get
			{
				return "dispatch";
			}
		}

		/// <summary>
		/// Element names used by both ReadXml and WriteXml; renaming one changes the wire format
		/// and stops existing XML from matching.
		/// </summary>
		private static class XmlTag
		{
			public const string Root = "dispatch";
			public const string ID = "id";
			public const string RepairerID = "repairerID";
			public const string RepairFacilityID = "repairFacilityID";
			public const string OriginalRepairFacilityID = "originalRepairFacilityID";
			public const string RepairFacilityTimezone = "repairFacilityTimezone";
			public const string DispatchType = "dispatchType";
			public const string DispatchStatusType = "dispatchStatusType";
			public const string AssignmentID = "assignmentID";
			public const string PathwaysWorkfileID = "pathwaysWorkfileID";
			public const string ReceivedDateTime = "receivedDateTime";
			public const string CallByDateTime = "callByDateTime";
			public const string DispatchedDateTime = "dispatchedDateTime";
			public const string LostCustomerDateTime = "lostCustomerDateTime";
			public const string ReassignedDateTime = "reassignedDateTime";
			public const string DispatchedByUserID = "dispatchedByUserID";
			public const string CarrierCode = "carrierCode";
			public const string InsuranceCompanyName = "insuranceCompanyName";
			public const string InsuranceClaimNumber = "insuranceClaimNumber";
			public const string VehicleYear = "vehicleYear";
			public const string VehicleMakeName = "vehicleMakeName";
			public const string VehicleModelName = "vehicleModelName";
			public const string ScheduledDateTime = "scheduledDateTime";
			public const string ScheduleType = "scheduleType";
			public const string ServiceWriterWorkerID = "serviceWriterWorkerID";
			public const string ServiceWriterDisplayName = "serviceWriterDisplayName";
			public const string LockExpireDateTime = "lockExpireDateTime";
			public const string CreatedDateTime = "createdDateTime";
			public const string TrackingKey = "trackingKey";
            public const string Contacts = "contacts";
            public const string Notes = "notes";
			public const string AssignmentNormalizedMessage = "assignmentNormalizedMessage";
			public const string MatchingWorkfileCount = "matchingWorkfileCount";
			public const string PathwaysXml = "pathwaysXml";
			public const string ConvertedRepairOrderID = "convertedRepairOrderID";
            public const string PrimaryReferrer = "primaryReferrer";
			public const string ManualEntryCreatedByUserID = "manualEntryCreatedByUserID";
			public const string AllowDispatch = "allowDispatch";
			public const string ManualEntryCreatedByDisplayName = "manualEntryCreatedByDisplayName";
			public const string ClaimOfficeCode = "claimOfficeCode";
			public const string LossDateTime = "lossDateTime";
			public const string DeductibleAmount = "deductibleAmount";
        }

		public Int64? ID { get; set; }
		public Int32 RepairerID { get; set; }
		public Int32 RepairFacilityID { get; set; }
		public Int32? OriginalRepairFacilityID { get; set; }
		public Timezone RepairFacilityTimezone { get; set; }
		public DispatchType DispatchType { get; set; }
		public DispatchStatusType DispatchStatusType { get; set; }
		public Int64? AssignmentID { get; set; }
		public Int64? PathwaysWorkfileID { get; set; }
		public DateTime ReceivedDateTime { get; set; }
		public DateTime? CallByDateTime { get; set; }
		public DateTime? DispatchedDateTime { get; set; }
		public DateTime? LostCustomerDateTime { get; set; }
		public DateTime? ReassignedDateTime { get; set; }
		public Int32? DispatchedByUserID { get; set; }
		public String CarrierCode { get; set; }
		public String InsuranceCompanyName { get; set; }
		public String InsuranceClaimNumber { get; set; }
		public Int16? VehicleYear { get; set; }
		public String VehicleMakeName { get; set; }
		public String VehicleModelName { get; set; }
		public DateTime? ScheduledDateTime { get; set; }
		public DispatchScheduleType? ScheduleType { get; set; }
		public Int32? ServiceWriterWorkerID { get; set; }
		public String ServiceWriterDisplayName { get; set; }
		/// <summary>
		/// Has no XmlTag entry because the stamp writes and reads its own element through
		/// WriteFullXml and UserStampSerializationFactory.
		/// </summary>
		public UserStampBase WorkFileLockStamp { get; set; }
		public DateTime? LockExpireDateTime { get; set; }
		public DateTime CreatedDateTime { get; set; }
		public String TrackingKey { get; set; }

        /// <summary>
        /// Readonly so the list instances are fixed; ReadXml fills these existing lists in place
        /// rather than assigning new ones.
        /// </summary>
        public readonly List<DispatchContact> Contacts = new List<DispatchContact>();
        public readonly List<DispatchNote> Notes = new List<DispatchNote>();

		/// <summary>
		/// Non-nullable and read and written as a required element, so every serialized dispatch
		/// carries a count.
		/// </summary>
		public Int32 MatchingWorkfileCount { get; set; }
		
		public String AssignmentNormalizedMessage { get; set; }
		public String PathwaysXml { get; set; }

		public Int64? ConvertedRepairOrderID { get; set; }
        public Referrer PrimaryReferrer { get; set; }

		public Int32? ManualEntryCreatedByUserID { get; set; }
		public Boolean AllowDispatch { get; set; }
		public String ManualEntryCreatedByDisplayName { get; set; }
		public String ClaimOfficeCode { get; set; }
		public DateTime? LossDateTime { get; set; }
		public Decimal? DeductibleAmount { get; set; }

		/// <summary>
		/// True when either payload is present, for example AssignmentNormalizedMessage null with
		/// PathwaysXml holding markup gives true, while both null or empty gives false.
		/// </summary>
		public Boolean HasAssignmentData
		{
			get
			{
				return (!(String.IsNullOrEmpty(this.AssignmentNormalizedMessage)) || !(String.IsNullOrEmpty(this.PathwaysXml)));
			}
		}

		/// <summary>
		/// Nothing to set up here; the Contacts and Notes lists are already created by their field
		/// initializers.
		/// </summary>
		public Dispatch()
		{
		}

		/// <summary>
		/// Root element name the base class uses when wrapping this object's XML.
		/// </summary>
		public override string XmlTagRoot
		{
			get
			{
				return XmlTag.Root;
			}
		}

		/// <summary>
		/// Reads child elements strictly in the order WriteXml writes them; Required helpers expect
		/// the element to be present, Optional helpers yield null for a missing one. The reader is
		/// assumed to be positioned on the first child, since no root element is consumed here.
		/// </summary>
		public override void ReadXml(System.Xml.XmlReader xmlReader, Int32 versionNumber)
		{
			this.ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ID);
			this.RepairerID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairerID);
			this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
			this.OriginalRepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.OriginalRepairFacilityID);
			this.RepairFacilityTimezone = XmlUtility.ReadOptionalElement<Timezone>(xmlReader, XmlTag.RepairFacilityTimezone);
			// Enums travel as their byte value; these casts mirror the (Byte) casts in WriteXml.
			this.DispatchType = (DispatchType)XmlUtility.ReadRequiredElementAsByte(xmlReader, XmlTag.DispatchType);
			this.DispatchStatusType = (DispatchStatusType)XmlUtility.ReadRequiredElementAsByte(xmlReader, XmlTag.DispatchStatusType);
			this.AssignmentID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.AssignmentID);
			this.PathwaysWorkfileID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.PathwaysWorkfileID);
			this.ReceivedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ReceivedDateTime);
			this.CallByDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CallByDateTime);
			this.DispatchedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.DispatchedDateTime);
			this.LostCustomerDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.LostCustomerDateTime);
			this.ReassignedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ReassignedDateTime);
			this.DispatchedByUserID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.DispatchedByUserID);
			this.CarrierCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CarrierCode);
			this.InsuranceCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompanyName);
			this.InsuranceClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceClaimNumber);
			this.VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
			this.VehicleMakeName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMakeName);
			this.VehicleModelName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModelName);
			this.ScheduledDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ScheduledDateTime);
			// A nullable byte is read first so that a missing element leaves ScheduleType null
			// instead of becoming the enum's zero value.
			Byte? scheduleType = XmlUtility.ReadOptionalElementAsByte(xmlReader, XmlTag.ScheduleType);
			this.ScheduleType = (scheduleType.HasValue ? (DispatchScheduleType?)scheduleType.Value : null);
			this.ServiceWriterWorkerID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ServiceWriterWorkerID);
			this.ServiceWriterDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterDisplayName);
			// The lock stamp has no tag of its own here; the factory reads from the current
			// position, pairing with the null check around WriteFullXml in WriteXml.
			this.WorkFileLockStamp = UserStampSerializationFactory.CreateOptional(xmlReader);
			this.LockExpireDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.LockExpireDateTime);
			this.CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
			this.TrackingKey = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.TrackingKey);

            // The version number is passed through so each contact and note is read with the
            // layout of that version; contacts must precede notes to match the writer.
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, this.Contacts, XmlTag.Contacts);
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, this.Notes, XmlTag.Notes);
			
			this.AssignmentNormalizedMessage = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AssignmentNormalizedMessage);
			this.PathwaysXml = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.PathwaysXml);
			this.MatchingWorkfileCount = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.MatchingWorkfileCount);

			// Read as optional regardless of version, because writers targeting versions below 40
			// leave this element out.
			this.ConvertedRepairOrderID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ConvertedRepairOrderID);

            // The element name is checked before anything is consumed, so when the referrer is
            // absent (null on write or version below 40) the reader stays on the next element.
            if (xmlReader.Name == XmlTag.PrimaryReferrer)
            {
                // The wrapper start tag is consumed here and its end tag below, since
                // Referrer.ReadXml reads only the inner content, matching the wrapper written in
                // WriteXml.
                xmlReader.ReadStartElement();
                this.PrimaryReferrer = new Referrer();
                this.PrimaryReferrer.ReadXml(xmlReader, versionNumber);
                xmlReader.ReadEndElement();
            }

			this.ManualEntryCreatedByUserID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ManualEntryCreatedByUserID);
			// Written only for version 43 and later, so XML from older versions has no such
			// element and the value falls back to false.
			this.AllowDispatch = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.AllowDispatch) ?? false;
			this.ManualEntryCreatedByDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ManualEntryCreatedByDisplayName);
			this.ClaimOfficeCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ClaimOfficeCode);
			this.LossDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.LossDateTime);
			this.DeductibleAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.DeductibleAmount);
		}

        /// <summary>
        /// Writes elements in the exact order ReadXml consumes them; adding a field means inserting
        /// it at the same position in both methods, and new fields go through the version-gated
        /// helpers so older targets are unchanged.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter, Int32 versionNumber)
		{
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, this.ID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairerID, this.RepairerID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OriginalRepairFacilityID, this.OriginalRepairFacilityID);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityTimezone, this.RepairFacilityTimezone);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DispatchType, (Byte)this.DispatchType);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DispatchStatusType, (Byte)this.DispatchStatusType);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AssignmentID, this.AssignmentID);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PathwaysWorkfileID, this.PathwaysWorkfileID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReceivedDateTime, this.ReceivedDateTime);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CallByDateTime, this.CallByDateTime);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DispatchedDateTime, this.DispatchedDateTime);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LostCustomerDateTime, this.LostCustomerDateTime);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ReassignedDateTime, this.ReassignedDateTime);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DispatchedByUserID, this.DispatchedByUserID);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CarrierCode, this.CarrierCode);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceCompanyName, this.InsuranceCompanyName);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceClaimNumber, this.InsuranceClaimNumber);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, this.VehicleYear);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMakeName, this.VehicleMakeName);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModelName, this.VehicleModelName);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ScheduledDateTime, this.ScheduledDateTime);
			// The nullable enum is narrowed to a nullable byte so that a null ScheduleType
			// produces no element, as ReadXml expects.
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ScheduleType, (this.ScheduleType.HasValue ? (Byte?)this.ScheduleType : null));
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterWorkerID, this.ServiceWriterWorkerID);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterDisplayName, this.ServiceWriterDisplayName);
			
			// The stamp is written only when present; ReadXml uses CreateOptional for the same
			// slot.
			if (this.WorkFileLockStamp != null)
			{
				this.WorkFileLockStamp.WriteFullXml(xmlWriter);
			}

			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LockExpireDateTime, this.LockExpireDateTime);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, this.CreatedDateTime);
			// TrackingKey is written as required, and ReadXml reads it with ReadRequiredElement,
			// so it is expected to be present in every document.
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TrackingKey, this.TrackingKey);

            // Collections are written after TrackingKey and before the assignment payloads, the
            // same position ReadXml reads them from.
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, this.Contacts, XmlTag.Contacts);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, this.Notes, XmlTag.Notes);

			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AssignmentNormalizedMessage, this.AssignmentNormalizedMessage);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PathwaysXml, this.PathwaysXml);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.MatchingWorkfileCount, this.MatchingWorkfileCount);

			// The threshold 40 is handed to the helper, matching the explicit 40 <= versionNumber
			// check used for the referrer below.
			XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.ConvertedRepairOrderID, versionNumber, 40, this.ConvertedRepairOrderID);

            // Both conditions are required: for example, a referrer set on the object but a target
            // version of 39 writes nothing, and ReadXml then leaves PrimaryReferrer unset.
            if (this.PrimaryReferrer != null && 40 <= versionNumber)
            {
                // Wrapper element written here because Referrer.WriteXml writes only the inner
                // content; ReadXml strips the same wrapper.
                xmlWriter.WriteStartElement(XmlTag.PrimaryReferrer);
                this.PrimaryReferrer.WriteXml(xmlWriter, versionNumber);
                xmlWriter.WriteEndElement();
            }

			// Every field from here on is gated at version 43 and follows the order ReadXml
			// expects.
			XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.ManualEntryCreatedByUserID, versionNumber, 43, ManualEntryCreatedByUserID);
			// Required only once the target is 43 or later; a target of 42 omits AllowDispatch,
			// which the reader then turns into false.
			XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.AllowDispatch, versionNumber, 43, AllowDispatch);
			XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.ManualEntryCreatedByDisplayName, versionNumber, 43, ManualEntryCreatedByDisplayName);
			XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.ClaimOfficeCode, versionNumber, 43, ClaimOfficeCode);
			XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.LossDateTime, versionNumber, 43, LossDateTime);
			XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.DeductibleAmount, versionNumber, 43, DeductibleAmount);
		}
	}
}
