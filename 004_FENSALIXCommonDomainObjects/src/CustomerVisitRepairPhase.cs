using System;
using System.Xml;

using FENSALIX.Framework.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Data storage for a customer visit repair phase
	/// </summary>
	public class CustomerVisitRepairPhase : XmlVersionConvertableBase
	{
		#region Xml Tag Constants
		private static class XmlTag
		{
			public const string Root = "cvRepairPhase";
			public const string ID = "id";
			public const string CustomerVisitID = "customerVisitID";
			public const string RepairPhaseID = "repairPhaseID";
			public const string Name = "name";
			public const string DurationHours = "durationHours";
			public const string RepairOrderLaborHours = "roLaborHours";
			public const string BurnRate = "burnRate";
			public const string OriginalStartDateTime = "originalStartDateTime";
			public const string IsComplete = "isComplete";
			public const string OriginalEndDateTime = "originalEndDateTime";
			public const string FinalStartDateTime = "finalStartDateTime";
			public const string FinalEndDateTime = "finalEndDateTime";
		}
		#endregion

		#region Core Properties
		/// <summary>
		/// Gets or sets the ID.
		/// </summary>
		/// <value>The ID.</value>
		public long? ID
		{
			get;
			set;
		}
		/// <summary>
		/// Gets or sets the repair phase ID.
		/// </summary>
		/// <value>The repair phase ID.</value>
		public int? RepairPhaseID
		{
			get;
			set;
		}
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{
			get;
			set;
		}
		/// <summary>
		/// Gets or sets the duration hours.
		/// </summary>
		/// <value>The duration hours.</value>
		public Decimal DurationHours
		{
			get;
			set;
		}
		/// <summary>
		/// Gets or sets the repair order labor hours.
		/// </summary>
		/// <value>The repair order labor hours.</value>
		public Decimal? RepairOrderLaborHours
		{
			get;
			set;
		}
		/// <summary>
		/// Gets or sets the burn rate.
		/// </summary>
		/// <value>The burn rate.</value>
		public Decimal? BurnRate
		{
			get;
			set;
		}
		/// <summary>
		/// Gets or sets the original start date time.
		/// </summary>
		/// <value>The original start date time.</value>
		public DateTime OriginalStartDateTime
		{
			get;
			set;
		}
		/// <summary>
		/// Gets or sets a value indicating whether this instance is complete.
		/// </summary>
		/// <value><c>true</c> if this instance is complete; otherwise, <c>false</c>.</value>
		public Boolean IsComplete
		{
			get;
			set;
		}
		/// <summary>
		/// Gets or sets the original end date time.
		/// </summary>
		/// <value>The original end date time.</value>
		public DateTime? OriginalEndDateTime
		{
			get;
			set;
		}
		/// <summary>
		/// Gets or sets the final start date time.
		/// </summary>
		/// <value>The final start date time.</value>
		public DateTime? FinalStartDateTime
		{
			get;
			set;
		}
		/// <summary>
		/// Gets or sets the final end date time.
		/// </summary>
		/// <value>The final end date time.</value>
		public DateTime? FinalEndDateTime
		{
			get;
			set;
		}
		#endregion

		#region Protected Properties
		/// <summary>
		/// Gets the name of the XML tag root.
		/// </summary>
		/// <value>The name of the XML tag root.</value>
		public override String XmlTagRoot
		{
			get { return XmlTag.Root; }
		}
		#endregion

		#region XmlVersionConvertableBase Methods
		/// <summary>
		/// Reads in from an xml object.
		/// </summary>
		/// <param name="xmlReader">Source XmlReader</param>
		/// <param name="versionNumber">the xml version data was written in.</param>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// Elements are read in the same fixed order they are written in WriteXml; both lists
			// must change together.
			ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ID);
			// The customer visit ID is read only to advance past it; its value is discarded.
			XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.CustomerVisitID);
			RepairPhaseID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairPhaseID);
			Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
			DurationHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.DurationHours);
			RepairOrderLaborHours = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.RepairOrderLaborHours);
			BurnRate = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.BurnRate);
			// Original start and completion are required, so data without them fails to read.
			OriginalStartDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.OriginalStartDateTime);
			IsComplete = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsComplete);
			OriginalEndDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.OriginalEndDateTime);
			FinalStartDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.FinalStartDateTime);
			FinalEndDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.FinalEndDateTime);
		}

		/// <summary>
		/// Writes out to an xml object.
		/// </summary>
		/// <param name="xmlWriter">Target XmlWriter</param>
		/// <param name="versionNumber">the xml version data should be written for.</param>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);
			// The customer visit ID is always written as zero to keep the element present for
			// readers expecting it.
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerVisitID, 0);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairPhaseID, RepairPhaseID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, Name);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DurationHours, DurationHours);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderLaborHours, RepairOrderLaborHours);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.BurnRate, BurnRate);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OriginalStartDateTime, OriginalStartDateTime);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsComplete, IsComplete);
			// These three dates are written only for xml version 46 or later, depending on how the
			// version helper compares the numbers; older formats omit them and they read back as
			// unset.
			XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.OriginalEndDateTime, versionNumber, 46, OriginalEndDateTime);
			XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.FinalStartDateTime, versionNumber, 46, FinalStartDateTime);
			XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.FinalEndDateTime, versionNumber, 46, FinalEndDateTime);
		}
		#endregion
	}
}
