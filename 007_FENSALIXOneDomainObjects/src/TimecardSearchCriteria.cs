using System;

using FENSALIX.Framework;
using Xml = FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Represents the search criteria for timecards.
	/// </summary>
	public class TimecardSearchCriteria : XmlConvertableBase
	{
		#region Public Properties

		/// <summary>
		/// Gets or sets the ID of the repair facility owning the timecards being searched for.
		/// </summary>
		public int? RepairFacilityID { get; set; }

		/// <summary>
		/// Gets or sets whether to search for timecards with the specified status.
		/// </summary>
		public TimecardStatus? Status { get; set; }

		/// <summary>
		/// Gets or sets the full or partial name of the worker owning the timecards
		/// being searched for.
		/// </summary>
		public string WorkerName { get; set; }

		/// <summary>
		/// Gets or sets whether to search for timecards whose start date or time is greater
		/// than the specified date and time.
		/// </summary>
		public DateTime? StartDateTime { get; set; }

		/// <summary>
		/// Gets or sets whether to search for timecards whose end date or time is less
		/// than the specified date and time.
		/// </summary>
		public DateTime? EndDateTime { get; set; }

		/// <summary>
		/// Gets or sets the inequality to apply when comparing the total number of
		/// hours worked in timecards to a specified number of hours.
		/// </summary>
		public TimecardHoursInequality? HoursInequality { get; set; }

		/// <summary>
		/// Gets or sets the total number of hours to compare against.
		/// </summary>
		public decimal? TotalHours { get; set; }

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
			// Every criterion is optional; a missing element reads back as null, which means the
			// criterion is not applied.
			RepairFacilityID = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
			Status = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsEnumName<TimecardStatus>(xmlReader, XmlTag.Status);
			WorkerName = Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.WorkerName);
			// The property comments describe StartDateTime and EndDateTime as strict greater-than
			// and less-than bounds. The comparison itself is not made in this class.
			StartDateTime = Xml.XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.StartDateTime);
			EndDateTime = Xml.XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.EndDateTime);
			// HoursInequality is used together with TotalHours. Each is still read and written on
			// its own, so either may be missing.
			HoursInequality = Xml.XmlUtility.ReadOptionalElementAsEnumName<TimecardHoursInequality>(xmlReader, XmlTag.HoursInequality);
			TotalHours = Xml.XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.TotalHours);
		}

		/// <summary>
		/// Outputs a full representation of this object (and its childen) into the specified XML writer.
		/// </summary>
		/// <param name="xmlWriter">The writer into which data must be persisted.</param>
		public override void WriteXml(System.Xml.XmlWriter xmlWriter)
		{
			Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
			Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Status, Status);
			Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.WorkerName, WorkerName);
			// Written with unspecified kind so the search bounds are not time-zone converted.
			// ReadXml does not state a mode.
			Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.StartDateTime, StartDateTime, System.Xml.XmlDateTimeSerializationMode.Unspecified);
			Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EndDateTime, EndDateTime, System.Xml.XmlDateTimeSerializationMode.Unspecified);
			Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.HoursInequality, HoursInequality);
			Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TotalHours, TotalHours);
		}

		#endregion

		#region XML Tags

		/// <summary>
		/// Defines the element and attribute names associated with this object
		/// when it's translated to-or-from XML.
		/// </summary>
		class XmlTag
		{
			public const string Root = "timecardSearchCriteria";

			public const string RepairFacilityID = "repairFacilityID";
			public const string Status = "status";
			public const string WorkerName = "workerName";
			public const string StartDateTime = "startDateTime";
			public const string EndDateTime = "endDateTime";
			public const string HoursInequality = "hoursInequality";
			public const string TotalHours = "totalHours";
		}

		#endregion
	}
}
