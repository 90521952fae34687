using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Summarizes pay information for a team assignment, like a timecard but for a team assignment instead of a worker.
	/// </summary>
	public sealed class TeamPaysheet : PaysheetBase
	{
		#region XmlTag

		private class XmlTag
		{
			// ReSharper disable InconsistentNaming
			public const string TeamMembers = "teamMembers";
			// ReSharper restore InconsistentNaming
		}

		#endregion XmlTag

		/// <summary>
		/// Constructs an instance.
		/// </summary>
		public TeamPaysheet()
		{
		}

		/// <summary>
		/// Constructs an instance.
		/// </summary>
		/// <param name="paysheetID">The paysheet ID.</param>
		/// <param name="payPeriodID">The pay period ID for the paysheet.</param>
		/// <param name="payPeriodStartDate">The start date of the pay period.</param>
		/// <param name="payPeriodEndDate">The end date of the pay period.</param>
		/// <param name="abstractWorker">The team the paysheet is for.</param>
		public TeamPaysheet(long paysheetID, long payPeriodID, DateTime payPeriodStartDate, DateTime payPeriodEndDate, AbstractWorker abstractWorker)
			: base(paysheetID, payPeriodID, payPeriodStartDate, payPeriodEndDate, abstractWorker)
		{
		}

		/// <summary>
		/// The members of the team.
		/// </summary>
		public readonly List<PaysheetTeamMember> TeamMembers = new List<PaysheetTeamMember>();

		protected override void readXml(XmlReader xmlReader, int versionNumber)
		{
			// Runs after the base class has read the assignment items. Members are appended to the
			// existing list.
			CollectionXmlConverter.ReadFullXml(xmlReader, TeamMembers, XmlTag.TeamMembers);
		}

		protected override void writeXml(XmlWriter xmlWriter, int versionNumber)
		{
			// Team members are written without a version number, unlike the base class's
			// assignment items.
			CollectionXmlConverter.WriteFullXml(xmlWriter, TeamMembers, XmlTag.TeamMembers);
		}
	}
}
