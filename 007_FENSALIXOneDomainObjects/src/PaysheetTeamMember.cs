using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Summarizes pay information for a worker on a team assignment.
	/// </summary>
	public sealed class PaysheetTeamMember : XmlConvertableBase
	{
		#region XmlTag

		private class XmlTag
		{
			// ReSharper disable InconsistentNaming
			public const string Root = "paysheetTeamMember";
			public const string ID = "id";
			public const string WagePayType = "wagePayType";
			public const string HourlyPayAmount = "hourlyPayAmount";
			public const string BonusAmount = "bonusAmount";
			public const string AllocationPercent = "allocationPercent";
			public const string IsLeader = "isLeader";
			public const string TotalAmount = "totalAmount";
			// ReSharper restore InconsistentNaming
		}

		#endregion XmlTag

		private long _id;
		private AbstractWorker _abstractWorker;
		private WagePayType _wagePayType;
		private decimal _hourlyPayAmount;
		private decimal _bonusAmount;
		private decimal _allocationPercent;
		private bool _isLeader;
		private decimal _totalAmount;

		/// <summary>
		/// Constructs an instance.
		/// </summary>
		public PaysheetTeamMember()
		{
		}

		/// <summary>
		/// Constructs an instance.
		/// </summary>
		/// <param name="id">The team member ID.</param>
		/// <param name="abstractWorker">The team member worker.</param>
		/// <param name="wagePayType">The pay type, either hourly or salaried.</param>
		public PaysheetTeamMember(long id, AbstractWorker abstractWorker, WagePayType wagePayType)
		{
			ID = id;
			AbstractWorker = abstractWorker;
			WagePayType = wagePayType;
		}

		/// <summary>
		/// The team member ID.
		/// </summary>
		public long ID
		{
			get { return _id; }
			private set { _id = value; }
		}

		/// <summary>
		/// The team member worker.
		/// </summary>
		public AbstractWorker AbstractWorker
		{
			get { return _abstractWorker; }
			private set
			{
				Asserter.AssertIsNotNull("AbstractWorker", value);
				_abstractWorker = value;
			}
		}

		/// <summary>
		/// The pay type of the team member, either hourly or salaried.
		/// </summary>
		public WagePayType WagePayType
		{
			get { return _wagePayType; }
			private set { _wagePayType = value; }
		}

		/// <summary>
		/// The hourly pay rate, 0 if the WagePayType is Salaried.
		/// </summary>
		public decimal HourlyPayAmount
		{
			get { return _hourlyPayAmount; }
			// Unlike the other amounts, this one is not rounded, so sub-cent hourly rates are kept
			// as given.
			set { _hourlyPayAmount = value; }
		}

		/// <summary>
		/// The amount of bonus for the team member.
		/// </summary>
		public decimal BonusAmount
		{
			get { return _bonusAmount; }
			// Rounded to 2 places, midpoints away from zero; 20.125 becomes 20.13.
			set { _bonusAmount = Decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); }
		}

		/// <summary>
		/// The percent of pay to allocate to a different pay period code, if allocation is used.
		/// </summary>
		public decimal AllocationPercent
		{
			get { return _allocationPercent; }
			// Rounded to 3 places, not 2; 33.3335 becomes 33.334, and 33.3334 becomes 33.333.
			set { _allocationPercent = Decimal.Round(value * 1.000m, 3, MidpointRounding.AwayFromZero); }
		}

		/// <summary>
		/// Marks the team member as leader of the team, at most one instance in the team should be marked this way.
		/// </summary>
		public bool IsLeader
		{
			get { return _isLeader; }
			// Nothing here enforces that only one member is the leader; callers must keep that
			// rule.
			set { _isLeader = value; }
		}

		/// <summary>
		/// The total salary pay amount (hours * wage rate + overtime + bonuses) part of this pay sheet.
		/// </summary>
		public decimal TotalAmount
		{
			get { return _totalAmount; }
			// Rounded to cents on set, so 150.555 becomes 150.56.
			set { _totalAmount = Decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); }
		}

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader)
		{
			// Read order must match WriteXml. The worker element comes after all the scalar
			// elements.
			ID = xmlReader.ReadRequiredElementAsInt64(XmlTag.ID);
			WagePayType = xmlReader.ReadRequiredElementAsEnumName<WagePayType>(XmlTag.WagePayType);
			HourlyPayAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.HourlyPayAmount);
			BonusAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.BonusAmount);
			AllocationPercent = xmlReader.ReadRequiredElementAsDecimal(XmlTag.AllocationPercent);
			IsLeader = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsLeader);
			TotalAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.TotalAmount);

			AbstractWorker = new AbstractWorker();
			AbstractWorker.ReadFullXml(xmlReader);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			xmlWriter.WriteRequiredElement(XmlTag.ID, ID);
			xmlWriter.WriteRequiredElement(XmlTag.WagePayType, WagePayType);
			xmlWriter.WriteRequiredElement(XmlTag.HourlyPayAmount, HourlyPayAmount);
			xmlWriter.WriteRequiredElement(XmlTag.BonusAmount, BonusAmount);
			xmlWriter.WriteRequiredElement(XmlTag.AllocationPercent, AllocationPercent);
			xmlWriter.WriteRequiredElement(XmlTag.IsLeader, IsLeader);
			xmlWriter.WriteRequiredElement(XmlTag.TotalAmount, TotalAmount);

			// The default constructor leaves the worker null until ReadXml runs, so writing an
			// unread instance fails here.
			Asserter.AssertIsNotNull("AbstractWorker", AbstractWorker);
			AbstractWorker.WriteFullXml(xmlWriter);
		}
	}
}
