using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	///	Command for RF initiated dispatch reassignment.
	/// </summary>
	public class MT6211Request : XmlConvertableBase
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		public MT6211Request()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dispatchID"></param>
		/// <param name="carrierCode"></param>
		/// <param name="claimNumber"></param>
		/// <param name="currentRFLOID"></param>
		/// <param name="newRFLOID"></param>
		public MT6211Request(long dispatchID, string carrierCode, string claimNumber, string currentRFLOID, string newRFLOID)
		{
			DispatchID = dispatchID;
			CarrierCode = carrierCode;
			ClaimNumber = claimNumber;
			CurrentRFLOID = currentRFLOID;
			NewRFLOID = newRFLOID;
		}

		/// <summary>
		/// The dispatch ID.
		/// </summary>
		public long DispatchID { get; private set;}

		/// <summary>
		/// The claim number associated with the dispatch.
		/// </summary>
		public string ClaimNumber { get; private set; }
		
		/// <summary>
		/// The carrier code assigned to the dispatch.
		/// </summary>
		public string CarrierCode { get; private set; }

		/// <summary>
		/// The RFLO id assigned to the prior repair facility to be assigned to this dispatch.
		/// </summary>
		public string CurrentRFLOID { get; private set; }

		/// <summary>
		/// The RFLO id assigned to the new assigned repair facility to be assigned to this dispatch.
		/// </summary>
		public string NewRFLOID { get; private set; }

		/// <summary>
		/// The repair facility id assigned to the prior repair facility to be assigned to this dispatch.
		/// </summary>
		public int? CurrentRepairFacilityID { get; set; }

		/// <summary>
		/// The status type of the prior dispatch.
		/// </summary>
		public DispatchStatusType? CurrentDispatchStatusType {get; set; }

		/// <summary>
		/// The assignment id of the prior dispatch.
		/// </summary>
		public long? CurrentAssignmentID {get; set; }

		/// <summary>
		/// The call by date and time of the prior dispatch.
		/// </summary>
		public DateTime? CurrentCallByDateTime {get; set; }

		/// <summary>
		/// The date the prior dispatch was reassigned.
		/// </summary>
		public DateTime? CurrentReassignedDateTime {get; set; }

		/// <summary>
		/// The date when the prior dispatch was dispatched.
		/// </summary>
		public DateTime? CurrentDispatchedDateTime {get; set; }

		/// <summary>
		/// The user id of the person who dispatched the prior dispatch.
		/// </summary>
		public int? CurrentDispatchedByUserID {get; set; }

		/// <summary>
		/// The date and time the prior dispatch was scheduled.
		/// </summary>
		public DateTime? CurrentScheduledDateTime {get; set; }
		
		/// <summary>
		/// The schedule type of the prior dispatch.
		/// </summary>
		public DispatchScheduleType? CurrentScheduleType {get; set; }

		/// <summary>
		/// The worker id of the service writer on the prior dispatch.
		/// </summary>
		public int? CurrentServiceWriterWorkerID {get; set; }

		/// <summary>
		/// The worker id of the referral resource on the prior dispatch.
		/// </summary>
		public int? CurrentPrimaryReferrerID {get; set; }
						
		private static class XmlTag
		{
			public const string Root          = "mt6211Request";
			public const string DispatchID    = "dispatchID";
			public const string CarrierCode   = "carrierCode";
			public const string ClaimNumber   = "claimNumber";
			public const string CurrentRFLOID = "currentRFLOID";
			public const string NewRFLOID     = "newRFLOID";

			public const string CurrentRepairFacilityID        = "currentRepairFacilityID";
			public const string CurrentDispatchStatusType      = "currentDispatchStatusType";
			public const string CurrentAssignmentID            = "currentAssignmentID";
			public const string CurrentCallByDateTime          = "currentCallByDateTime";
			public const string CurrentReassignedDateTime      = "currentReassignedDateTime";
			public const string CurrentDispatchedDateTime      = "currentDispatchedDateTime";
			public const string CurrentDispatchedByUserID      = "currentDispatchedByUserID";
			public const string CurrentScheduledDateTime       = "currentScheduledDateTime";
			public const string CurrentScheduleType            = "currentScheduleType";
			public const string CurrentServiceWriterWorkerID   = "currentServiceWriterWorkerID";
			public const string CurrentPrimaryReferrerID       = "currentPrimaryReferrerID";
		}

		/// <summary>
		/// Gets the XML Root for serialization/de-serialization
		/// </summary>
		public override string XmlTagRoot
		{
			get
			{
				return XmlTag.Root;
			}
		}

		/// <summary>
		/// Reads the object in from XML
		/// </summary>
		/// <param name="xmlReader"><see cref="XmlReader"/></param>        
		public override void ReadXml(XmlReader xmlReader)
		{
			// ClaimNumber is read before CarrierCode, matching the write order rather than the
			// constructor's argument order.
			DispatchID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.DispatchID);
			ClaimNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ClaimNumber);
			CarrierCode = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CarrierCode);
			CurrentRFLOID = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CurrentRFLOID);
			NewRFLOID = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.NewRFLOID);

			// The remaining elements are optional and read positionally, so each must stay in the
			// same place in WriteXml.
			this.CurrentRepairFacilityID         = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.CurrentRepairFacilityID);
			byte? tempDispatchStatusType           = XmlUtility.ReadOptionalElementAsByte(xmlReader, XmlTag.CurrentDispatchStatusType);
			// A missing byte gives a null status; otherwise the byte is cast to the enum without
			// range checking.
			this.CurrentDispatchStatusType       = (tempDispatchStatusType == null ? (DispatchStatusType?)null : (DispatchStatusType)tempDispatchStatusType);
			this.CurrentAssignmentID     	     = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.CurrentAssignmentID);
			this.CurrentCallByDateTime     	     = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CurrentCallByDateTime);
			this.CurrentReassignedDateTime       = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CurrentReassignedDateTime);
			this.CurrentDispatchedDateTime       = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CurrentDispatchedDateTime);
			this.CurrentDispatchedByUserID       = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.CurrentDispatchedByUserID);
			this.CurrentScheduledDateTime        = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CurrentScheduledDateTime);
			byte? tempScheduleType               = XmlUtility.ReadOptionalElementAsByte(xmlReader, XmlTag.CurrentScheduleType);
			// Same nullable byte-to-enum mapping as the dispatch status.
			this.CurrentScheduleType             = (tempScheduleType == null ? (DispatchScheduleType?)null : (DispatchScheduleType)tempScheduleType);
			this.CurrentServiceWriterWorkerID    = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.CurrentServiceWriterWorkerID);
			this.CurrentPrimaryReferrerID        = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.CurrentPrimaryReferrerID);
		}

		/// <summary>
		/// Writes the object out to XML
		/// </summary>
		/// <param name="xmlWriter"><see cref="XmlWriter" /></param>
		public override void WriteXml(XmlWriter xmlWriter)
		{
			// The five identifying elements are required, so the strings must be non-null when
			// writing.
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DispatchID, DispatchID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClaimNumber, ClaimNumber);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CarrierCode, CarrierCode);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CurrentRFLOID, CurrentRFLOID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.NewRFLOID, NewRFLOID);

			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CurrentRepairFacilityID,         this.CurrentRepairFacilityID);
			// Nullable enums are written as nullable bytes so that a null value is written as an
			// absent optional element.
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CurrentDispatchStatusType,      this.CurrentDispatchStatusType == null ? (byte?)null : (byte?)this.CurrentDispatchStatusType);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CurrentAssignmentID,     	      this.CurrentAssignmentID);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CurrentCallByDateTime,    	  this.CurrentCallByDateTime);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CurrentReassignedDateTime,      this.CurrentReassignedDateTime);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CurrentDispatchedDateTime,      this.CurrentDispatchedDateTime);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CurrentDispatchedByUserID,      this.CurrentDispatchedByUserID);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CurrentScheduledDateTime,       this.CurrentScheduledDateTime);
			// Written as a nullable byte to mirror the read at tempScheduleType.
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CurrentScheduleType,            this.CurrentScheduleType == null ? (byte?)null : (byte?)this.CurrentScheduleType);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CurrentServiceWriterWorkerID,   this.CurrentServiceWriterWorkerID);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CurrentPrimaryReferrerID,       this.CurrentPrimaryReferrerID);
		}
	}
}
