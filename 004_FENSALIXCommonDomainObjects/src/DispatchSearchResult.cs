using System;
using System.Xml;

using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Class representing a subset of a dispatch with relating material for display
	/// in the system
	/// </summary>
	public sealed class DispatchSearchResult : FENSALIX.Framework.XmlVersionConvertableBase
	{
		#region Private Class XmlTag

		/// <summary>
		/// Element names used by both ReadXml and WriteXml. Renaming one changes the wire format
		/// and breaks exchange with any peer that still uses the old name.
		/// </summary>
		private static class XmlTag
		{
			public const string Root = "dispatchSearchResult";
			public const string ID = "id";
			public const string RepairFacilityID = "repairFacilityID";
			public const string RepairFacilityName = "repairFacilityName";
			public const string DispatchType = "dispatchType";
			public const string DispatchStatusType = "dispatchStatusType";
			public const string ReceivedDateTime = "receivedDateTime";
			public const string CallByDateTime = "callByDateTime";
			public const string DispatchedDateTime = "dispatchedDateTime";
			public const string ReassignedDateTime = "reassignedDateTime";
			public const string InsuranceCompanyName = "insuranceCompanyName";
			public const string InsuranceClaimNumber = "insuranceClaimNumber";
			public const string VehicleYear = "vehicleYear";
			public const string VehicleMakeName = "vehicleMakeName";
			public const string VehicleModelName = "vehicleModelName";
			public const string IsLockedByMe = "isLockedByMe";
			public const string IsLockActive = "isLockActive";
			public const string IsIndividual = "isIndividual";
			public const string CompanyName = "companyName";
			public const string DisplayName = "displayName";
			public const string FirstName = "firstName";
			public const string LastName = "lastName";
			public const string IsOpenShop = "isOpenShop";
			public const string AssignmentID = "assignmentID";
			public const string PathwaysWorkfileID = "pathwaysWorkfileID";
			public const string Calls = "calls";
			public const string ManualEntryCreatedByUserID = "manualEntryCreatedByUserID";
			public const string AllowDispatch = "allowDispatch";
			public const string AppointmentDateTime = "appointmentDateTime";
			public const string IsDrivable = "isDrivable";
			public const string HasMoreResults = "hasMoreResults";
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the ID to uniquely identify a dispatch
		/// </summary>
		public Int64? ID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the ID to uniquely identify a repair facility
		/// </summary>
		public Int32 RepairFacilityID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the name of the repair facility
		/// </summary>
		public String RepairFacilityName
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the DispatchType associated with this dispatch
		/// </summary>
		public DispatchType DispatchType
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the DispatchStatusType associated with this dispatch
		/// </summary>
		public DispatchStatusType DispatchStatusType
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the dispatch receive date time
		/// </summary>
		public DateTime ReceivedDateTime
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the dispatch call by date time
		/// </summary>
		public DateTime? CallByDateTime
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the dispatch dispatch Date Time
		/// </summary>
		public DateTime? DispatchedDateTime
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the dispatch re-assigned Date Time
		/// </summary>
		public DateTime? ReassignedDateTime
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the insurance company name
		/// </summary>
		public String InsuranceCompanyName
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the insurance claim number
		/// </summary>
		public String InsuranceClaimNumber
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the vehicle year
		/// </summary>
		public Int16? VehicleYear
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the vehicle make Name
		/// </summary>
		public String VehicleMakeName
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the vehicle model Name
		/// </summary>
		public String VehicleModelName
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets whether this dispatch is locked by me
		/// </summary>
		public Boolean IsLockedByMe
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets whether a lock is active
		/// </summary>
		public Boolean IsLockActive
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the is individual flag
		/// </summary>
		public Boolean? IsIndividual
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the company Name
		/// </summary>
		public String CompanyName
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the display Name
		/// </summary>
		public String DisplayName
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the first Name
		/// </summary>
		public String FirstName
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the last Name
		/// </summary>
		public String LastName
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the open shop flag
		/// </summary>
		public Boolean IsOpenShop
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the assignment id
		/// </summary>
		public Int64? AssignmentID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the pathways workfile id
		/// </summary>
		public Int64? PathwaysWorkfileID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the number of calls
		/// </summary>
		public Int32 Calls
		{
			get;
			set;
		}

		/// <summary>
		/// Gets whether there is more data than fit on a page
		/// </summary>
		public Boolean HasMoreResults
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the Appointment DateTime
		/// </summary>
		public DateTime? AppointmentDateTime 
		{
			get;
			set;
		}
		

		/// <summary>
		/// Gets whether DispatchSearchResult has assignment or pathways workfile data
		/// </summary>
		public Boolean HasAssigmentData
		{
			// True as soon as either identifier is present. Both being null is the only case that
			// yields false.
			get
			{
				return AssignmentID != null || PathwaysWorkfileID != null;
			}
		}

		/// <summary>
		/// gets the ID to the user who created the manual entry.
		/// </summary>
		public Int32? ManualEntryCreatedByUserID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets allow dispatch
		/// </summary>
		public Boolean AllowDispatch 
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets if the vehicle is drivable
		/// </summary>
		public bool? IsDrivable
		{
			get;
			set;
		}

		#endregion

		/// <summary>
		/// Gets the Xml Root for this class.  This is a static read-only property,
		/// so we don't create a property on the class to access an instance.
		/// </summary>
		public static string XmlRootTag
		{
			// Exposes the root element name without needing an instance, and returns the same
			// constant as the XmlTagRoot override so the two can never disagree.
			get { return DispatchSearchResult.XmlTag.Root; }
		}

		/// <summary>
		/// Root element name used for this object by the XmlVersionConvertableBase machinery.
		/// </summary>
		public override string XmlTagRoot
		{
			get { return DispatchSearchResult.XmlTag.Root; }
		}

		/// <summary>
		/// Elements are read in the same fixed order that WriteXml emits them, so reordering,
		/// inserting or removing a line here must be matched there, or the reader will meet the
		/// wrong element. Required elements that an older writer omits are read only for the
		/// versions that write them.
		/// </summary>
		public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
		{
			// ID is optional even though it identifies the dispatch, so a result can exist without
			// one, and callers must allow for null.
			this.ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, DispatchSearchResult.XmlTag.ID);
			this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, DispatchSearchResult.XmlTag.RepairFacilityID);
			this.RepairFacilityName = XmlUtility.ReadRequiredElement(xmlReader, DispatchSearchResult.XmlTag.RepairFacilityName);
			// The byte is cast straight to the enum, so a number with no matching member still
			// produces a value rather than failing.
			this.DispatchType = (DispatchType)XmlUtility.ReadRequiredElementAsByte(xmlReader, DispatchSearchResult.XmlTag.DispatchType);
			this.DispatchStatusType = (DispatchStatusType)XmlUtility.ReadRequiredElementAsByte(xmlReader, DispatchSearchResult.XmlTag.DispatchStatusType);
			this.ReceivedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, DispatchSearchResult.XmlTag.ReceivedDateTime);
			this.CallByDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, DispatchSearchResult.XmlTag.CallByDateTime);
			this.DispatchedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, DispatchSearchResult.XmlTag.DispatchedDateTime);
			this.ReassignedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, DispatchSearchResult.XmlTag.ReassignedDateTime);
			this.InsuranceCompanyName = XmlUtility.ReadOptionalElement(xmlReader, DispatchSearchResult.XmlTag.InsuranceCompanyName);
			this.InsuranceClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, DispatchSearchResult.XmlTag.InsuranceClaimNumber);
			// VehicleYear is a 16-bit value, so the text in this element must fit Int16.
			this.VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, DispatchSearchResult.XmlTag.VehicleYear);
			this.VehicleMakeName = XmlUtility.ReadOptionalElement(xmlReader, DispatchSearchResult.XmlTag.VehicleMakeName);
			this.VehicleModelName = XmlUtility.ReadOptionalElement(xmlReader, DispatchSearchResult.XmlTag.VehicleModelName);
			// The lock flags are required, so both must be present in every serialized row.
			this.IsLockedByMe = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, DispatchSearchResult.XmlTag.IsLockedByMe);
			this.IsLockActive = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, DispatchSearchResult.XmlTag.IsLockActive);
			this.IsIndividual = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, DispatchSearchResult.XmlTag.IsIndividual);
			this.CompanyName = XmlUtility.ReadOptionalElement(xmlReader, DispatchSearchResult.XmlTag.CompanyName);
			this.DisplayName = XmlUtility.ReadOptionalElement(xmlReader, DispatchSearchResult.XmlTag.DisplayName);
			this.FirstName = XmlUtility.ReadOptionalElement(xmlReader, DispatchSearchResult.XmlTag.FirstName);
			this.LastName = XmlUtility.ReadOptionalElement(xmlReader, DispatchSearchResult.XmlTag.LastName);
			this.IsOpenShop = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, DispatchSearchResult.XmlTag.IsOpenShop);
			this.AssignmentID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, DispatchSearchResult.XmlTag.AssignmentID);
			this.PathwaysWorkfileID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, DispatchSearchResult.XmlTag.PathwaysWorkfileID);
			this.Calls = versionNumber >= 40 ? XmlUtility.ReadRequiredElementAsInt32(xmlReader, DispatchSearchResult.XmlTag.Calls) : 0;
			// These last elements are written only for newer versions, and the required ones are
			// read only for those versions.
			this.ManualEntryCreatedByUserID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ManualEntryCreatedByUserID);
			this.AllowDispatch = (versionNumber >= 43) && XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.AllowDispatch);
			this.AppointmentDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.AppointmentDateTime);
			this.IsDrivable = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsDrivable);
			this.HasMoreResults = (versionNumber >= 47) && XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.HasMoreResults);
		}

		/// <summary>
		/// Writes elements in the exact order ReadXml reads them. Optional elements go through
		/// WriteOptionalElement, so a null nullable or string value can be left out, and required
		/// ones go through WriteRequiredElement.
		/// </summary>
		public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
		{
			XmlUtility.WriteOptionalElement(xmlWriter, DispatchSearchResult.XmlTag.ID, this.ID);
			XmlUtility.WriteRequiredElement(xmlWriter, DispatchSearchResult.XmlTag.RepairFacilityID, this.RepairFacilityID);
			XmlUtility.WriteRequiredElement(xmlWriter, DispatchSearchResult.XmlTag.RepairFacilityName, this.RepairFacilityName);
			// Enums travel as a single byte, so every DispatchType and DispatchStatusType value
			// must fit in 0 to 255 to survive this cast and the matching cast in ReadXml.
			XmlUtility.WriteRequiredElement(xmlWriter, DispatchSearchResult.XmlTag.DispatchType, (Byte)this.DispatchType);
			XmlUtility.WriteRequiredElement(xmlWriter, DispatchSearchResult.XmlTag.DispatchStatusType, (Byte)this.DispatchStatusType);
			XmlUtility.WriteRequiredElement(xmlWriter, DispatchSearchResult.XmlTag.ReceivedDateTime, this.ReceivedDateTime);
			XmlUtility.WriteOptionalElement(xmlWriter, DispatchSearchResult.XmlTag.CallByDateTime, this.CallByDateTime);
			XmlUtility.WriteOptionalElement(xmlWriter, DispatchSearchResult.XmlTag.DispatchedDateTime, this.DispatchedDateTime);
			XmlUtility.WriteOptionalElement(xmlWriter, DispatchSearchResult.XmlTag.ReassignedDateTime, this.ReassignedDateTime);
			XmlUtility.WriteOptionalElement(xmlWriter, DispatchSearchResult.XmlTag.InsuranceCompanyName, this.InsuranceCompanyName);
			XmlUtility.WriteOptionalElement(xmlWriter, DispatchSearchResult.XmlTag.InsuranceClaimNumber, this.InsuranceClaimNumber);
			XmlUtility.WriteOptionalElement(xmlWriter, DispatchSearchResult.XmlTag.VehicleYear, this.VehicleYear);
			XmlUtility.WriteOptionalElement(xmlWriter, DispatchSearchResult.XmlTag.VehicleMakeName, this.VehicleMakeName);
			XmlUtility.WriteOptionalElement(xmlWriter, DispatchSearchResult.XmlTag.VehicleModelName, this.VehicleModelName);
			XmlUtility.WriteRequiredElement(xmlWriter, DispatchSearchResult.XmlTag.IsLockedByMe, this.IsLockedByMe);
			XmlUtility.WriteRequiredElement(xmlWriter, DispatchSearchResult.XmlTag.IsLockActive, this.IsLockActive);
			XmlUtility.WriteOptionalElement(xmlWriter, DispatchSearchResult.XmlTag.IsIndividual, this.IsIndividual);
			XmlUtility.WriteOptionalElement(xmlWriter, DispatchSearchResult.XmlTag.CompanyName, this.CompanyName);
			XmlUtility.WriteOptionalElement(xmlWriter, DispatchSearchResult.XmlTag.DisplayName, this.DisplayName);
			XmlUtility.WriteOptionalElement(xmlWriter, DispatchSearchResult.XmlTag.FirstName, this.FirstName);
			XmlUtility.WriteOptionalElement(xmlWriter, DispatchSearchResult.XmlTag.LastName, this.LastName);
			XmlUtility.WriteRequiredElement(xmlWriter, DispatchSearchResult.XmlTag.IsOpenShop, this.IsOpenShop);
			XmlUtility.WriteOptionalElement(xmlWriter, DispatchSearchResult.XmlTag.AssignmentID, this.AssignmentID);
			XmlUtility.WriteOptionalElement(xmlWriter, DispatchSearchResult.XmlTag.PathwaysWorkfileID, this.PathwaysWorkfileID);
			// Elements from here down carry a version threshold, so a writer targeting an older
			// version leaves them out. Calls needs version 40 or later, ManualEntryCreatedByUserID
			// and AllowDispatch need 43, and AppointmentDateTime, IsDrivable and HasMoreResults
			// need 47. For example, writing at version 43 emits Calls, ManualEntryCreatedByUserID
			// and AllowDispatch but none of the version 47 elements.
			XmlUtility.WriteRequiredElementVersionXml(xmlWriter, DispatchSearchResult.XmlTag.Calls, versionNumber, 40, this.Calls);
			XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.ManualEntryCreatedByUserID, versionNumber, 43, this.ManualEntryCreatedByUserID);
			XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.AllowDispatch, versionNumber, 43, this.AllowDispatch);
			XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.AppointmentDateTime, versionNumber, 47, this.AppointmentDateTime);
			XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.IsDrivable, versionNumber, 47, this.IsDrivable);
			XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.HasMoreResults, versionNumber, 47, this.HasMoreResults);
		}	
	}
}
