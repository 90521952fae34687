using System;

using Xml = FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Represents a request to create a new timecard session, with all required properties defined.
	/// </summary>
	public sealed class TimecardCreateSessionRequest : Framework.XmlConvertableBase
	{
		#region Fields

		private int _workerID;
		private int _repairFacilityID;
		/// <summary>
		/// Null when no user applies. This is the only optional element in the request.
		/// </summary>
		private int? _userID;
		private DateTime _clockInDateTime;
		private DateTime _clockOutDateTime;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TimecardCreateSessionRequest"/> class.
		/// </summary>
		public TimecardCreateSessionRequest()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TimecardCreateSessionRequest"/> class, using the specified
		/// values.
		/// </summary>
		/// <param name="workerID">The worker id.</param>
		/// <param name="repairFacilityID">The repair facility id.</param>
		/// <param name="userID">The user id.  This value may be null.</param>
		/// <param name="clockInDateTime">The clock in date time.</param>
		/// <param name="clockOutDateTime">The clock out date time.</param>
		public TimecardCreateSessionRequest(int workerID, int repairFacilityID, int? userID,
			DateTime clockInDateTime, DateTime clockOutDateTime)
		{
			// Values can be given only here or through ReadXml, since the properties are
			// read-only. The constructor checks no values and does not compare the clock-in and
			// clock-out times.
			_workerID = workerID;
			_repairFacilityID = repairFacilityID;
			_userID = userID;
			_clockInDateTime = clockInDateTime;
			_clockOutDateTime = clockOutDateTime;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the worker id.
		/// </summary>
		public int WorkerID
		{
			get { return _workerID; }
		}

		/// <summary>
		/// Gets the repair facility id.
		/// </summary>
		public int RepairFacilityID
		{
			get { return _repairFacilityID; }
		}

		/// <summary>
		/// Gets the user id.  This value may be null.
		/// </summary>
		public int? UserID
		{
			get { return _userID; }
		}

		/// <summary>
		/// Gets the clock in date time.
		/// </summary>
		public DateTime ClockInDateTime
		{
			get { return _clockInDateTime; }
		}

		/// <summary>
		/// Gets the clock out date time.
		/// </summary>
		public DateTime ClockOutDateTime
		{
			get { return _clockOutDateTime; }
		}

		/// <summary>
		/// Gets the name of the root XML element for this class.
		/// </summary>
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		#endregion

		#region Internal Methods

		/// <summary>
		/// Reads the XML representing this class and populates the current instance from it.
		/// </summary>
		/// <param name="xmlReader">The reader instance that supports reading this object.</param>
		public override void ReadXml(System.Xml.XmlReader xmlReader)
		{
			// Elements are read in the order WriteXml writes them. The declaration order of XmlTag
			// does not matter.
			_workerID = Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.WorkerID);
			_repairFacilityID = Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
			_userID = Xml.XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.UserID);
			_clockInDateTime = Xml.XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ClockInDateTime);
			_clockOutDateTime = Xml.XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ClockOutDateTime);
		}

		/// <summary>
		/// Outputs a full representation of this object (and its childen) into the specified XML writer.
		/// </summary>
		/// <param name="xmlWriter">The writer into which data must be persisted.</param>
		public override void WriteXml(System.Xml.XmlWriter xmlWriter)
		{
			Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkerID, _workerID);
			Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, _repairFacilityID);
			Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.UserID, _userID);
			Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClockInDateTime, _clockInDateTime);
			Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClockOutDateTime, _clockOutDateTime);
		}

		#endregion

		/// <summary>
		/// Defines the element and attribute names associated with this object
		/// when it's translated to-or-from XML.
		/// </summary>
		static class XmlTag
		{
			public const string Root = "timecardCreateSessionRequest";

			public const string WorkerID = "workerID";
			public const string RepairFacilityID = "repairFacilityID";
			public const string ClockInDateTime = "clockInDateTime";
			public const string ClockOutDateTime = "clockOutDateTime";
			/// <summary>
			/// Declared last here but read and written third, after repairFacilityID.
			/// </summary>
			public const string UserID = "userID";
		}
	}
}
