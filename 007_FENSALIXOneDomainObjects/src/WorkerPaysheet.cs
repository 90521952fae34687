using System.Collections.Generic;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Summarizes pay information for a worker on a pay period, including assignment, allocation, and overtime information.
	/// </summary>
	public sealed class WorkerPaysheet : PaysheetBase
	{
		#region XmlTag

		private static class XmlTag
		{
			public const string TeamItems = "teamItems";
			public const string TimecardItems = "timecardItems";
		}

		#endregion XmlTag

		/// <summary>
		/// Constructs an instance.
		/// </summary>
		public WorkerPaysheet()
		{
		}

		/// <summary>
		/// Constructs an instance.
		/// </summary>
		/// <param name="paysheetID">The paysheet ID.</param>
		/// <param name="payPeriodID">The pay period ID for the paysheet.</param>
		/// <param name="payPeriodStartDate">The start date of the pay period.</param>
		/// <param name="payPeriodEndDate">The end date of the pay period.</param>
		/// <param name="abstractWorker">The worker the paysheet is for.</param>
		public WorkerPaysheet(long paysheetID, long payPeriodID, System.DateTime payPeriodStartDate, System.DateTime payPeriodEndDate, AbstractWorker abstractWorker)
			: base(paysheetID, payPeriodID, payPeriodStartDate, payPeriodEndDate, abstractWorker)
		{
		}

		/// <summary>
		/// Team assignment info in the worker's timecards.
		/// </summary>
		public readonly List<PaysheetTeamItem> TeamItems = new List<PaysheetTeamItem>();

		/// <summary>
		/// Timecard dates and info for the worker in the pay period.
		/// </summary>
		public readonly PaysheetTimecardItems TimecardItems = new PaysheetTimecardItems();

		protected override void readXml(XmlReader xmlReader, int versionNumber)
		{
			// Team items are read before timecard items, the same order writeXml uses. Both come
			// after the base class's elements.
			CollectionXmlConverter.ReadFullXml(xmlReader, TeamItems, XmlTag.TeamItems);
			CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, TimecardItems, XmlTag.TimecardItems);
		}

		protected override void writeXml(XmlWriter xmlWriter, int versionNumber)
		{
			CollectionXmlConverter.WriteFullXml(xmlWriter, TeamItems, XmlTag.TeamItems);
			// Timecard items are written with the version number, and the read side uses the
			// versioned collection reader.
			CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, TimecardItems, XmlTag.TimecardItems);
		}
	}
}
