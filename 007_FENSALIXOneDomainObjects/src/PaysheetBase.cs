using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// A paysheet is the summary of a workers' hours, pay rates, bonuses, advances, etc. for a specific pay period.
	/// </summary>
	public abstract class PaysheetBase : XmlVersionConvertableBase
	{
		// ReSharper disable InconsistentNaming
		private class XmlTag
		{
			public const string Root = "paysheet";
			public const string ID = "id";
			public const string PayPeriodID = "payPeriodID";
			public const string PayPeriodStartDate = "payPeriodStartDate";
			public const string PayPeriodEndDate = "payPeriodEndDate";
			public const string WagePayType = "wagePayType";
			public const string IsApproved = "isApproved";
			public const string IsAllocationUsed = "isAllocationUsed";
            public const string IsCurrent = "isCurrent";
			public const string GuaranteeAmount = "guaranteeAmount";
			public const string BonusAmount = "bonusAmount";
			public const string AdvanceAmount = "advanceAmount";
			public const string SalaryPerPayPeriodAmount = "salaryPerPayPeriodAmount";
			public const string GuaranteeActualPayAmount = "guaranteeActualPayAmount";
			public const string PaysheetTotalAmount = "paysheetTotalAmount";
			public const string AssignmentItems = "assignmentItems";
		}
		// ReSharper restore InconsistentNaming

		private long _id;
		private long _payPeriodID;
		private DateTime _payPeriodStartDate;
		private DateTime _payPeriodEndDate;
		private AbstractWorker _abstractWorker;
		private WagePayType? _wagePayType;
		private bool _isApproved;
		private bool _isAllocationUsed;
		private bool _isCurrent;
		private decimal _guaranteeAmount;
		private decimal _bonusAmount;
		private decimal _advanceAmount;
		private decimal _salaryPerPayPeriodAmount;
		private decimal _guaranteeActualPayAmount;
		private decimal _paysheetTotalAmount;

		/// <summary>
		/// Constructs an instance.  Use when reading in from the database
		/// </summary>
		protected PaysheetBase()
		{
		}

		/// <summary>
		/// Constructs an instance.  Use when creating from web
		/// </summary>
		protected PaysheetBase(long id, long payPeriodID, DateTime payPeriodStartDate, DateTime payPeriodEndDate, AbstractWorker abstractWorker)
		{
			ID = id;
			PayPeriodID = payPeriodID;
			PayPeriodStartDate = payPeriodStartDate;
			PayPeriodEndDate = payPeriodEndDate;
			AbstractWorker = abstractWorker;
		}

		/// <summary>
		/// The ID of the paysheet in the database.
		/// </summary>
		public long ID
		{
			get { return _id; }
			private set { _id = value; }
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
		/// The pay period start date.
		/// </summary>
		public DateTime PayPeriodStartDate
		{
			get { return _payPeriodStartDate; }
			private set { _payPeriodStartDate = value; }
		}

		/// <summary>
		/// The pay period end date.
		/// </summary>
		public DateTime PayPeriodEndDate
		{
			get { return _payPeriodEndDate; }
			private set { _payPeriodEndDate = value; }
		}

		/// <summary>
		/// Information about the worker (individual or team) that this paysheet is for.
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
		/// The pay type of the paysheet, either hourly or salaried.
		/// </summary>
		public WagePayType? WagePayType
		{
			get { return _wagePayType; }
			set { _wagePayType = value; }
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
        /// Flag that controls whether or not the paysheet is current for its worker/pay period.
        /// </summary>
        public bool IsCurrent
        {
            get { return _isCurrent; }
            set { _isCurrent = value; }
        }

		/// <summary>
		/// Flag that controls whether or not the paysheet is allocated
		/// </summary>
		public bool IsAllocationUsed
		{
			get { return _isAllocationUsed; }
			set { _isAllocationUsed = value; }
		}

		/// <summary>
		/// For worker paysheets the guarantee amount is the total # of labor hours * hourly pay rate from team assignments in the timecards + total # of OT hours * OT pay rate from team assignments in the timecards. This represents the amount of money that the worker has earned so far.
		/// For team paysheets the guarantee amount is the full amount the team is guaranteed to be paid based on their timecards.
		/// </summary>
		public decimal GuaranteeAmount
		{
			get { return _guaranteeAmount; }
			// Stored rounded to 2 places, midpoints away from zero: 12.345 becomes 12.35 and
			// -12.345 becomes -12.35. The same rule applies to every amount setter in this class,
			// including values read from XML.
			set { _guaranteeAmount = Decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); }
		}

		/// <summary>
		/// The amount of bonuses associated with the paysheet.
		/// </summary>
		public decimal BonusAmount
		{
			get { return _bonusAmount; }
			// Rounded like GuaranteeAmount, so 10.005 is stored as 10.01.
			set { _bonusAmount = Decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); }
		}

		/// <summary>
		/// The amount of advances associated with the paysheet.
		/// </summary>
		public decimal AdvanceAmount
		{
			get { return _advanceAmount; }
			// Rounded to cents on set; an advance of 50.125 is stored as 50.13.
			set { _advanceAmount = Decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); }
		}

		/// <summary>
		/// How much the worker will be paid.
		/// For team paysheets this will typically be 0.
		/// For worker paysheets this will typically be the salary amount for the labor type in the team assignment, but could be less if it was overridden in the paysheet.
		/// </summary>
		public decimal SalaryPerPayPeriodAmount
		{
			get { return _salaryPerPayPeriodAmount; }
			// Rounded to cents on set, so values read back from XML match what was written.
			set { _salaryPerPayPeriodAmount = Decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); }
		}

		/// <summary>
		/// How much was actually earned by the worker/team as calculated in the paysheet.
		/// For worker paysheets if this is greater than the guarantee amount the team and timecards might need adjusting before the paysheet can be approved.
		/// </summary>
		public decimal GuaranteeActualPayAmount
		{
			get { return _guaranteeActualPayAmount; }
			// Rounded to cents on set; 99.994 becomes 99.99 and 99.995 becomes 100.00.
			set { _guaranteeActualPayAmount = Decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); }
		}

		/// <summary>
		/// The total amount of the paysheet, including advances, bonuses, and actual earnings.
		/// </summary>
		public decimal PaysheetTotalAmount
		{
			get { return _paysheetTotalAmount; }
			// Rounded to cents on set. Nothing here sums the other amounts into this total; it
			// holds whatever the caller or the XML supplies.
			set { _paysheetTotalAmount = Decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); }
		}

		/// <summary>
		/// The collection of team assignments in the worker's timecards that total the labor and OT hours associated with the paysheet.
		/// </summary>
		public readonly List<PaysheetAssignmentItem> AssignmentItems = new List<PaysheetAssignmentItem>();

		/// <summary>
		/// The XML element tag used at the root (highest) level of this class.
		/// </summary>
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// The name of the XML tag at the root of the class XML
		/// </summary>
		public static string XmlRootTag
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Reads only the worker type so the factory can pick the concrete paysheet class before
		/// the full read. A missing worker type node makes SelectSingleNode return null, and the
		/// InnerText access then throws a NullReferenceException.
		/// </summary>
		internal static AbstractWorkerType ReadPaysheetWorkerType(string paysheetXml)
		{
			var doc = new XmlDocument();
			// With no resolver, the document does not fetch external DTDs or entities while
			// loading.
			doc.XmlResolver = null;
			doc.LoadXml(paysheetXml);
			// The path is paysheet/worker/workerType under the document root, so the string must
			// start at the paysheet element and not at a wrapper such as paysheetForPayPeriod.
			var xpath = XmlTag.Root + "/" + AbstractWorker.XmlRootTag + "/" + AbstractWorker.XmlWorkerTypeTag;
			var workerTypeNode = doc.SelectSingleNode(xpath);
			return EnumUtility.ExplicitParse<AbstractWorkerType>(workerTypeNode.InnerText);
		}

		/// <summary>
		/// Reads the element that is on the XML.  The xmlReader's current position will be on the very first element after the "paysheet" element
		/// </summary>
		/// <param name="xmlReader">The XMLReader containing the data to read in</param>
		/// <param name="versionNumber"></param>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// Elements are read in a fixed order that must match WriteXml exactly, because each
			// required read expects the named element at the reader's current position.
			ID = xmlReader.ReadRequiredElementAsInt64(XmlTag.ID);
			PayPeriodID = xmlReader.ReadRequiredElementAsInt64(XmlTag.PayPeriodID);
			PayPeriodStartDate = xmlReader.ReadRequiredElementAsDateTime(XmlTag.PayPeriodStartDate);
			PayPeriodEndDate = xmlReader.ReadRequiredElementAsDateTime(XmlTag.PayPeriodEndDate);
			// WagePayType is optional, so the value stays null when the element is absent.
			WagePayType = xmlReader.ReadOptionalElementAsEnumName<FENSALIX.Common.DomainObjects.WagePayType>(XmlTag.WagePayType);
			IsApproved = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsApproved);
			IsAllocationUsed = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsAllocationUsed);
            IsCurrent = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsCurrent);
			GuaranteeAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.GuaranteeAmount);
			BonusAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.BonusAmount);
			AdvanceAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.AdvanceAmount);
			SalaryPerPayPeriodAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.SalaryPerPayPeriodAmount);
			GuaranteeActualPayAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.GuaranteeActualPayAmount);
			PaysheetTotalAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.PaysheetTotalAmount);

			// A fresh worker replaces any existing one, and it is read after all scalar elements,
			// the same order WriteXml uses.
			AbstractWorker = new AbstractWorker();
			AbstractWorker.ReadFullXml(xmlReader);

			// Assignment items are added to the existing list, and the list is not cleared first,
			// so reading into a used instance appends to it.
			CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, AssignmentItems, XmlTag.AssignmentItems);

			// The subclass's own elements come last in the stream, after the assignment items.
			readXml(xmlReader, versionNumber);
		}

		/// <summary>
		/// Writes the element that is on the XML.
		/// </summary>
		/// <param name="xmlWriter">The XMLWriter that will contain the data to write out.</param>
		/// <param name="versionNumber"></param>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			xmlWriter.WriteRequiredElement(XmlTag.ID, ID);
			xmlWriter.WriteRequiredElement(XmlTag.PayPeriodID, PayPeriodID);
			// Dates are written without time zone conversion, so the stored value is the local
			// date and time as held.
			xmlWriter.WriteRequiredElement(XmlTag.PayPeriodStartDate, PayPeriodStartDate, XmlDateTimeSerializationMode.Unspecified);
			xmlWriter.WriteRequiredElement(XmlTag.PayPeriodEndDate, PayPeriodEndDate, XmlDateTimeSerializationMode.Unspecified);
			xmlWriter.WriteOptionalElement(XmlTag.WagePayType, WagePayType);
			xmlWriter.WriteRequiredElement(XmlTag.IsApproved, IsApproved);
			xmlWriter.WriteRequiredElement(XmlTag.IsAllocationUsed, IsAllocationUsed);
            xmlWriter.WriteRequiredElement(XmlTag.IsCurrent, IsCurrent);
			xmlWriter.WriteRequiredElement(XmlTag.GuaranteeAmount, GuaranteeAmount);
			xmlWriter.WriteRequiredElement(XmlTag.BonusAmount, BonusAmount);
			xmlWriter.WriteRequiredElement(XmlTag.AdvanceAmount, AdvanceAmount);
			xmlWriter.WriteRequiredElement(XmlTag.SalaryPerPayPeriodAmount, SalaryPerPayPeriodAmount);
			xmlWriter.WriteRequiredElement(XmlTag.GuaranteeActualPayAmount, GuaranteeActualPayAmount);
			xmlWriter.WriteRequiredElement(XmlTag.PaysheetTotalAmount, PaysheetTotalAmount);

			// The default constructor leaves the worker null until ReadXml runs, so writing an
			// unread instance fails here.
			Asserter.AssertIsNotNull("AbstractWorker", AbstractWorker);
			AbstractWorker.WriteFullXml(xmlWriter);

			// Assignment items are written with the version number, and the read side uses the
			// versioned collection reader.
			CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, AssignmentItems, XmlTag.AssignmentItems);

			// The subclass writes its elements last, matching the point where ReadXml calls
			// readXml.
			writeXml(xmlWriter, versionNumber);
		}

		protected abstract void readXml(XmlReader xmlReader, int versionNumber);

		protected abstract void writeXml(XmlWriter xmlWriter, int versionNumber);
	}
}
