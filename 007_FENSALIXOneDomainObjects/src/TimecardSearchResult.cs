using System;

using FENSALIX.Framework;
using Xml = FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Represents a single result from a timecard search.
	/// </summary>
	public class TimecardSearchResult : XmlConvertableBase
	{
		#region Data Elements

		private Int64 _sessionID;
		private bool _isRevised;
		private TimecardStatus _status;
		/// <summary>
		/// Nullable, unlike Status: a result may have no pay status.
		/// </summary>
		private TimecardPayStatus? _payStatus;
		private string _repairFacilityName;
		private string _employeeName;
		private DateTime _clockInDateTime;
		/// <summary>
		/// Null when the session has no clock-out time, and then totalHours may be null as well.
		/// </summary>
		private DateTime? _clockOutDateTime;
		private decimal? _totalHours;

		#endregion

		#region Construction

		/// <summary>
		/// Creates a new TimecardSearchResult instance.
		/// </summary>
		public TimecardSearchResult()
		{
		}

		/// <summary>
		/// Creates a new TimecardSearchResult instance.
		/// </summary>
		/// <param name="sessionID">The ID of the session represented by this search result.</param>
		/// <param name="isRevised">Whether the session represented by this search result has been revised.</param>
		/// <param name="status">The status of the session represented by this search result.</param>
		/// <param name="payStatus">The pay status of the session represented by this search result.</param>
		/// <param name="repairFacilityName">The name of the repair facility that owns the session represented by this search result.</param>
		/// <param name="employeeName">The name of the employee who owns the session represented by this search result.</param>
		/// <param name="clockInDateTime">The date and time when the session represented by this search result was clocked in.</param>
		/// <param name="clockOutDateTime">The date and time when the session represented by this search result was clocked out.</param>
		/// <param name="totalHours">The total number of hours worked by the employee in the session represented by this search result.</param>
		public TimecardSearchResult(Int64 sessionID, bool isRevised, TimecardStatus status, TimecardPayStatus? payStatus,
			string repairFacilityName, string employeeName, DateTime clockInDateTime,
			DateTime? clockOutDateTime, decimal? totalHours)
		{
			_sessionID = sessionID;
			_isRevised = isRevised;
			_status = status;
			_payStatus = payStatus;
			_repairFacilityName = repairFacilityName;
			_employeeName = employeeName;
			_clockInDateTime = clockInDateTime;
			_clockOutDateTime = clockOutDateTime;
			_totalHours = totalHours;
		}

		/// <summary>
		/// Gets the name to use for this class' element.
		/// </summary>
		public static string XmlRoot
		{
			// Static, so callers can get the element name without an instance; it returns the same
			// value as XmlTagRoot.
			get { return XmlTag.Root; }
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets the ID of the session represented by this search result.
		/// </summary>
		public Int64 SessionID
		{
			get { return _sessionID; }
		}

		/// <summary>
		/// Gets whether the session represented by this search result has been revised.
		/// </summary>
		public bool IsRevised
		{
			get { return _isRevised; }
		}

		/// <summary>
		/// Gets the status of the session represented by this search result.
		/// </summary>
		public TimecardStatus Status
		{
			get { return _status; }
		}

		/// <summary>
		/// Gets the pay status of the session represented by this search result.
		/// </summary>
		public TimecardPayStatus? PayStatus
		{
			get { return _payStatus; }
		}

		/// <summary>
		/// Gets the name of the repair facility that owns the session represented by this search result.
		/// </summary>
		public string RepairFacilityName
		{
			get { return _repairFacilityName; }
		}

		/// <summary>
		/// Gets the name of the employee who owns the session represented by this search result.
		/// </summary>
		public string EmployeeName
		{
			get { return _employeeName; }
		}

		/// <summary>
		/// Gets the date and time when the session represented by this search result was clocked in.
		/// </summary>
		public DateTime ClockInDateTime
		{
			get { return _clockInDateTime; }
		}

		/// <summary>
		/// Gets the date and time when the session represented by this search result was clocked out.
		/// </summary>
		public DateTime? ClockOutDateTime
		{
			get { return _clockOutDateTime; }
		}

		/// <summary>
		/// Gets the total number of hours worked by the employee in the session represented by this search result.
		/// This value may be null.
		/// </summary>
		public decimal? TotalHours
		{
			get { return _totalHours; }
		}

		#endregion

		#region XmlConvertableBase Members

		/// <summary>
		/// Gets the name of the root XML element for this class.
		/// </summary>
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Reads the XML representing this class and populates the current instance from it.
		/// </summary>
		/// <param name="xmlReader">The reader instance that supports reading this object.</param>
		public override void ReadXml(System.Xml.XmlReader xmlReader)
		{
			_sessionID = Xml.XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.SessionID);
			_isRevised = Xml.XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsRevised);
			// Status must be present and is read as an enum name, so an unknown name fails to
			// read.
			_status = Xml.XmlUtility.ReadRequiredElementAsEnumName<TimecardStatus>(xmlReader, XmlTag.Status);
			_payStatus = Xml.XmlUtility.ReadOptionalElementAsEnumName<TimecardPayStatus>(xmlReader, XmlTag.PayStatus);
			_repairFacilityName = Xml.XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairFacilityName);
			_employeeName = Xml.XmlUtility.ReadRequiredElement(xmlReader, XmlTag.EmployeeName);
			_clockInDateTime = Xml.XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ClockInDateTime);
			_clockOutDateTime = Xml.XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ClockOutDateTime);
			_totalHours = Xml.XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.TotalHours);
		}

		/// <summary>
		/// Outputs a full representation of this object (and its childen) into the specified XML writer.
		/// </summary>
		/// <param name="xmlWriter">The writer into which data must be persisted.</param>
		public override void WriteXml(System.Xml.XmlWriter xmlWriter)
		{
			Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SessionID, _sessionID);
			Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsRevised, _isRevised);
			Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Status, _status);
			Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PayStatus, _payStatus);
			Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityName, _repairFacilityName);
			Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EmployeeName, _employeeName);
			// Dates are written without the unspecified mode that TimecardByDaySearchResult uses
			// for its date.
			Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClockInDateTime, _clockInDateTime);
			Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClockOutDateTime, _clockOutDateTime);
			Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TotalHours, _totalHours);
		}

		#endregion

		#region XML Tags

		/// <summary>
		/// Defines the element and attribute names associated with this object
		/// when it's translated to-or-from XML.
		/// </summary>
		static class XmlTag
		{
			public const string Root = "timecardSearchResult";

			public const string SessionID = "sessionID";
			public const string IsRevised = "isRevised";
			public const string Status = "status";
			public const string PayStatus = "payStatus";
			public const string RepairFacilityName = "repairFacilityName";
			public const string EmployeeName = "employeeName";
			public const string ClockInDateTime = "clockInDateTime";
			public const string ClockOutDateTime = "clockOutDateTime";
			public const string TotalHours = "totalHours";
		}

		#endregion
	}
}
