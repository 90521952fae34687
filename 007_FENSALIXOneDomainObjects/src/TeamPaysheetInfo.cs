/*
 * Holds a flat summary of one team paysheet (IDs, approval flag, hour and money totals, and the
 * team's worker record) and converts it to and from XML. The setters round hours to one decimal
 * place and money to two, with halves going away from zero, so stored values and the XML written
 * from them are already rounded. ReadXml and WriteXml handle the elements in the same fixed order,
 * ending with the worker element, and each depends on the other keeping that order.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class TeamPaysheetInfo : XmlConvertableBase
    {
		#region XmlTags

		// ReSharper disable InconsistentNaming
        private class XmlTag
        {
            //root
			public const string Root = "teamPaysheetInfo";

			//properties
			public const string PaysheetID = "paysheetID";
			/// <summary>
			/// These strings are the element names in the serialized XML, so renaming one means XML
			/// written before the change no longer matches what ReadXml looks for.
			/// </summary>
			public const string PayPeriodID = "payPeriodID";
			public const string IsApproved = "isApproved";
            public const string AssignmentHours = "assignmentHours";
            public const string AssignmentPayAmount = "assignmentPayAmount";
            public const string BonusAmount = "bonusAmount";
            public const string AdvanceAmount = "advanceAmount";
			public const string GuaranteeActualPayAmount = "guaranteeActualPayAmount";
			public const string GuaranteeAmount = "guaranteeAmount";
			public const string PaysheetTotalAmount = "paysheetTotalAmount";
        }
		// ReSharper restore InconsistentNaming

		#endregion XmlTags

		#region Fields

		private long _paysheetID;
		private long _payPeriodID;
		private AbstractWorker _abstractWorker;
		private bool _isApproved;
		private decimal _assignmentHours;
		private decimal _assignmentPayAmount;
		private decimal _bonusAmount;
		private decimal _advanceAmount;
		private decimal _guaranteeActualPayAmount;
		private decimal _guaranteeAmount;
		private decimal _paysheetTotalAmount;

		#endregion Fields

		/// <summary>
		/// Constructs an instance
		/// </summary>
		public TeamPaysheetInfo()
        {
        }

		/// <summary>
		/// Constructs an instance
		/// </summary>
		public TeamPaysheetInfo(long paysheetID, long payPeriodID, AbstractWorker abstractWorker)
		{
			// Assigning through the properties runs the setter checks, so passing a null worker
			// fails the assertion here rather than later.
			PaysheetID = paysheetID;
			PayPeriodID = payPeriodID;
			AbstractWorker = abstractWorker;
		}

		#region Properties

		/// <summary>
		/// The ID of the paysheet in the database.
		/// </summary>
		public long PaysheetID
		{
			get { return _paysheetID; }
			private set { _paysheetID = value; }
		}

		/// <summary>
		/// The ID of the pay period containing this paysheet.
		/// </summary>
		public long PayPeriodID
		{
			get { return _payPeriodID; }
			private set { _payPeriodID = value; }
		}

		/// <summary>
		/// Information about the worker (individual or team) that this paysheet is for.
		/// </summary>
		public AbstractWorker AbstractWorker
		{
			get { return _abstractWorker; }
			private set
			{
				// The default constructor leaves the worker null until ReadXml assigns one, so
				// only this setter and ReadXml fill it.
				Asserter.AssertIsNotNull("AbstractWorker", value);
				_abstractWorker = value;
			}
		}

		/// <summary>
		/// Flag that controls whether or not the paysheet is approved
		/// When true, corresponds to the Approved status
		/// When false, corresponds to the Open status
		/// </summary>
		public bool IsApproved
		{
			get { return _isApproved; }
			set { _isApproved = value; }
		}

        /// <summary>
        /// Always returns false; no field or XML element backs it.
        /// </summary>
        public bool IsAllocated { get { return false; } }

        public decimal AssignmentHours
        {
			get { return _assignmentHours; }
			// Multiplying by 1.0m first gives whole numbers one decimal place, so 8 is stored as
			// 8.0 and keeps that digit when turned into text; 7.25 becomes 7.3 and 7.24 becomes
			// 7.2.
			set { _assignmentHours = Decimal.Round(value * 1.0m, 1, MidpointRounding.AwayFromZero); }
        }

        public decimal AssignmentPayAmount
        {
			get { return _assignmentPayAmount; }
			// Money is kept to cents: 12.345 becomes 12.35, -12.345 becomes -12.35, and 5 becomes
			// 5.00.
			set { _assignmentPayAmount = Decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); }
        }

        public decimal BonusAmount
        {
			get { return _bonusAmount; }
			set { _bonusAmount = Decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); }
        }

        public decimal AdvanceAmount
        {
			get { return _advanceAmount; }
			set { _advanceAmount = Decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); }
        }

		public decimal GuaranteeActualPayAmount
		{
			get { return _guaranteeActualPayAmount; }
			set { _guaranteeActualPayAmount = Decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); }
		}

		public decimal GuaranteeAmount
		{
			get { return _guaranteeAmount; }
			set { _guaranteeAmount = Decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); }
		}

		public decimal PaysheetTotalAmount
		{
			get { return _paysheetTotalAmount; }
			set { _paysheetTotalAmount = Decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); }
		}

        public decimal TeamEarnings
        {
            // Sums four stored amounts that are already rounded, so the outer rounding only sets
            // two decimal places; for example 100.00 + 25.50 + 10.00 + 0.25 gives 135.75.
            // GuaranteeAmount and PaysheetTotalAmount are not part of the sum, and the result is
            // never serialized.
            get { return Decimal.Round((_assignmentPayAmount + _bonusAmount + _advanceAmount + _guaranteeActualPayAmount) * 1.00m, 2, MidpointRounding.AwayFromZero); }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

		#endregion Properties

		#region XML

		public override void ReadXml(XmlReader xmlReader)
        {
			// Each value passes through its rounding setter, so XML with extra decimal places is
			// rounded on load; the read order must match the write order in WriteXml.
			PaysheetID = xmlReader.ReadRequiredElementAsInt64(XmlTag.PaysheetID);
			PayPeriodID = xmlReader.ReadRequiredElementAsInt64(XmlTag.PayPeriodID);
			IsApproved = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsApproved);
			AssignmentHours = xmlReader.ReadRequiredElementAsDecimal(XmlTag.AssignmentHours);
			AssignmentPayAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.AssignmentPayAmount);
			BonusAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.BonusAmount);
			AdvanceAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.AdvanceAmount);
			GuaranteeActualPayAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.GuaranteeActualPayAmount);
			GuaranteeAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.GuaranteeAmount);
			PaysheetTotalAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.PaysheetTotalAmount);

			// A new worker object replaces any earlier one, and its element is read only after all
			// the scalar elements.
			AbstractWorker = new AbstractWorker();
			AbstractWorker.ReadFullXml(xmlReader);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
			// TeamEarnings and IsAllocated are derived and are not written; the order here must
			// match ReadXml.
			xmlWriter.WriteRequiredElement(XmlTag.PaysheetID, PaysheetID);
			xmlWriter.WriteRequiredElement(XmlTag.PayPeriodID, PayPeriodID);
			xmlWriter.WriteRequiredElement(XmlTag.IsApproved, IsApproved);
			xmlWriter.WriteRequiredElement(XmlTag.AssignmentHours, AssignmentHours);
			xmlWriter.WriteRequiredElement(XmlTag.AssignmentPayAmount, AssignmentPayAmount);
			xmlWriter.WriteRequiredElement(XmlTag.BonusAmount, BonusAmount);
			xmlWriter.WriteRequiredElement(XmlTag.AdvanceAmount, AdvanceAmount);
			xmlWriter.WriteRequiredElement(XmlTag.GuaranteeActualPayAmount, GuaranteeActualPayAmount);
			xmlWriter.WriteRequiredElement(XmlTag.GuaranteeAmount, GuaranteeAmount);
			xmlWriter.WriteRequiredElement(XmlTag.PaysheetTotalAmount, PaysheetTotalAmount);

			// Catches an instance built with the default constructor and never read, whose worker
			// is still null.
			Asserter.AssertIsNotNull("AbstractWorker", AbstractWorker);
			AbstractWorker.WriteFullXml(xmlWriter);
        }

		#endregion XML
	}
}
