using System;

using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Wraps the paysheet information of a worker.
	/// </summary>
	public sealed class WorkerPaysheetInfo : XmlVersionConvertableBase
	{
		#region -- Members --
		#region - Paysheet Columns -
		/// <summary>
		/// Every Decimal field below is kept rounded by its property setter, away from zero. Hours
		/// are rounded to one decimal place, for example 20.25 becomes 20.3. Amounts are rounded to
		/// two places, for example 20.365 becomes 20.37. Multiplying by 1.0M or 1.00M first raises
		/// the decimal scale, so 10 is stored as 10.0 or 10.00.
		/// </summary>
		private Int64 _paysheetID;
		private Int64 _payPeriodID;
		private AbstractWorker _abstractWorker;
		private Boolean _isApproved;
		private Decimal _timecardHours;
		private Decimal _timecardPayAmount;
		private Decimal _timecardOvertimePayAmount;
		private Decimal _assignmentHours;
		private Decimal _assignmentPayAmount;
		private Decimal _salaryPerPayPeriodAmount;
		private Decimal _teamPayAmount;
		private Decimal _bonusAmount;
		private Decimal _advanceAmount;
		private Decimal _guaranteeActualPayAmount;
		private Decimal _guaranteeAmount;
		private Decimal _paysheetTotalAmount; 
		#endregion
		#endregion

		#region -- Constructors --
		/// <summary>
		/// Initializes an instance of the <see cref="WorkerPaysheetInfo"/> class.
		/// </summary>
		public WorkerPaysheetInfo() { }

		/// <summary>
		/// Initializes an instance of the <see cref="WorkerPaysheetInfo"/> class.
		/// </summary>
		/// <param name="paysheetID">ID of paysheet.</param>
		/// <param name="payPeriodID">ID of pay period.</param>
		/// <param name="abstractWorker">The abstract worker wrapper.</param>
		public WorkerPaysheetInfo(
			Int64 paysheetID,
			Int64 payPeriodID,
			AbstractWorker abstractWorker
		)
		{
			// AbstractWorker's setter rejects null, so this constructor throws if no worker is
			// passed. PaysheetID and PayPeriodID take any value, including 0.
			this.PaysheetID = paysheetID;
			this.PayPeriodID = payPeriodID;
			this.AbstractWorker = abstractWorker;
		}

		#endregion

		#region -- Public Properties --
		/// <summary>
		/// Gets the ID of paysheet.
		/// </summary>
		public Int64 PaysheetID { get { return this._paysheetID; } private set { this._paysheetID = value; } }
		/// <summary>
		/// Gets the ID of pay period.
		/// </summary>
		public Int64 PayPeriodID { get { return this._payPeriodID; } private set { this._payPeriodID = value; } }
		/// <summary>
		/// Gets the abstract worder wrapper.
		/// </summary>
		public AbstractWorker AbstractWorker { get { return this._abstractWorker; } private set { Asserter.AssertIsNotNull("AbstractWorker", value); this._abstractWorker = value; } }
		/// <summary>
		/// A flag indicates whether LBR manager has approved the paysheet for the worker or not.
		/// </summary>
		public Boolean IsApproved { get { return this._isApproved; } set { this._isApproved = value; } }
		/// <summary>
		/// Total timecard hours during the pay period.
		/// </summary>
		/// <value>Timecard hours can be in step 0.1 only, eg: 10, or 20.3.</value>
		public Decimal TimecardHours { get { return this._timecardHours; } set { this._timecardHours = Decimal.Round(value * 1.0M, 1, MidpointRounding.AwayFromZero); } }
		/// <summary>
		/// Total timecard pay amount excluded overtime pay.
		/// </summary>
		/// <value>Timecard pay amount can be in step 0.01 only, eg: 10.00, or 20.36.</value>
		public Decimal TimecardPayAmount { get { return this._timecardPayAmount; } set { this._timecardPayAmount = Decimal.Round(value * 1.00M, 2, MidpointRounding.AwayFromZero); } }
		/// <summary>
		/// Total timecard pay amount from overtime
		/// </summary>
		/// <value>Timecard overtime can be in step 0.01 only, eg: 10.00, or 20.36.</value>
		public Decimal TimecardOvertimePayAmount { get { return this._timecardOvertimePayAmount; } set { this._timecardOvertimePayAmount = Decimal.Round(value * 1.00M, 2, MidpointRounding.AwayFromZero); } }
		/// <summary>
		/// Hours paid for work unit assignments during the pay period.
		/// </summary>
		/// <value>Assignment hours can be in step 0.1 only, eg: 10, or 20.3.</value>
		public Decimal AssignmentHours { get { return this._assignmentHours; } set { this._assignmentHours = Decimal.Round(value * 1.0M, 1, MidpointRounding.AwayFromZero); } }
		/// <summary>
		/// Total assignment pay amount
		/// </summary>
		/// <value>Assignment pay amount can be in step 0.01 only, eg: 10.00, or 20.36.</value>
		public Decimal AssignmentPayAmount { get { return this._assignmentPayAmount; } set { this._assignmentPayAmount = Decimal.Round(value * 1.00M, 2, MidpointRounding.AwayFromZero); } }
		/// <summary>
		/// Total pay amount for salary part during the pay period.
		/// </summary>
		/// <value>Salary pay amount can be in step 0.01 only, eg: 10.00, or 20.36.</value>
		public Decimal SalaryPerPayPeriodAmount { get { return this._salaryPerPayPeriodAmount; } set { this._salaryPerPayPeriodAmount = Decimal.Round(value * 1.00M, 2, MidpointRounding.AwayFromZero);; } }
		/// <summary>
		/// Total team pay amount
		/// </summary>
		/// <value>Team pay amount can be in step 0.01 only, eg: 10.00, or 20.36.</value>
		public Decimal TeamPayAmount { get { return this._teamPayAmount; } set { this._teamPayAmount = Decimal.Round(value * 1.00M, 2, MidpointRounding.AwayFromZero); } }
		/// <summary>
		/// Total bonus amount
		/// </summary>
		/// <value>Bonus amount can be in step 0.01 only, eg: 10.00, or 20.36.</value>
		public Decimal BonusAmount { get { return this._bonusAmount; } set { this._bonusAmount = Decimal.Round(value * 1.00M, 2, MidpointRounding.AwayFromZero); } }
		/// <summary>
		/// Total advance payment amount
		/// </summary>
		/// <value>Advance amount can be in step 0.01 only, eg: 10.00, or 20.36.</value>
		public Decimal AdvanceAmount { get { return this._advanceAmount; } set { this._advanceAmount = Decimal.Round(value * 1.00M, 2, MidpointRounding.AwayFromZero); } }
		/// <summary>
		/// Total supplemental amount
		/// </summary>
		/// <value>Supplemental amount can be in step 0.01 only, eg: 10.00, or 20.36.</value>
		public Decimal GuaranteeActualPayAmount { get { return this._guaranteeActualPayAmount; } set { this._guaranteeActualPayAmount = Decimal.Round(value * 1.00M, 2, MidpointRounding.AwayFromZero); } }
		/// <summary>
		/// Total guarantee amount
		/// </summary>
		/// <value>Guarantee amount can be in step 0.01 only, eg: 10.00, or 20.36.</value>
		public Decimal GuaranteeAmount { get { return this._guaranteeAmount; } set { this._guaranteeAmount = Decimal.Round(value * 1.00M, 2, MidpointRounding.AwayFromZero); } }
		/// <summary>
		/// Total payment amount for this paysheet
		/// </summary>
		/// <value>Total amount in the paysheet.</value>
		public Decimal PaysheetTotalAmount { get { return this._paysheetTotalAmount; } set { this._paysheetTotalAmount = Decimal.Round(value * 1.00M, 2, MidpointRounding.AwayFromZero); } }
		#endregion

		#region - XmlMappingTags -
		/// <summary>
		/// These element names are the persisted schema. Renaming any of them makes previously
		/// written XML unreadable.
		/// </summary>
		private class XmlTag
		{
			public const String Root = "workerPaysheetInfo";
			public const String PaysheetID = "paysheetID";
			public const String PayPeriodID = "payPeriodID";
			public const String IsApproved = "isApproved";
			public const String TimecardHours = "timecardHours";
			public const String TimecardPayAmount = "timecardPayAmount";
			public const String TimecardOvertimePayAmount = "timecardOvertimePayAmount";
			public const String AssignmentHours = "assignmentHours";
			public const String AssignmentPayAmount = "assignmentPayAmount";
			public const String SalaryPerPayPeriodAmount = "salaryPerPayPeriodAmount";
			public const String TeamPayAmount = "teamPayAmount";
			public const String BonusAmount = "bonusAmount";
			public const String AdvanceAmount = "advanceAmount";
			public const String GuaranteeActualPayAmount = "guaranteeActualPayAmount";
			public const String GuaranteeAmount = "guaranteeAmount";
			public const String PaysheetTotalAmount = "paysheetTotalAmount";
		}
		#endregion

		#region - Override Methods from XmlConvertableBase -
		/// <summary>
		/// Gets the XML element name for root XML tag of this class.
		/// </summary>
		/// <seealso cref="XmlTag"/>
		public override String XmlTagRoot
		{
			get { return XmlTag.Root; }
		}
		/// <summary>
		/// Reads the data from XML reader for current version of XML schema.
		/// </summary>
		/// <param name="xmlReader">A XML reader provides access to read XML data.</param>
		/// <param name="versionNumber">Version number of XML data schema.
		/// Default parameter value <see cref="XmlConvertableBase.VERSION_LATEST"/> indicates current class version.
		/// Use explicit version number to selectively deserialize older version to latest version.</param>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// Assigning through the properties applies the same rounding to values read from XML,
			// so stored XML with extra digits is normalised on load.
			this.PaysheetID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.PaysheetID);
			this.PayPeriodID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.PayPeriodID);
			this.IsApproved = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsApproved);
			this.TimecardHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TimecardHours);
			this.TimecardPayAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TimecardPayAmount);
            // This element is optional because XML written for versions before 15 has no overtime
            // element. When it is absent, the overtime pay becomes 0.
            this.TimecardOvertimePayAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.TimecardOvertimePayAmount) ?? 0;
            this.AssignmentHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.AssignmentHours);
			this.AssignmentPayAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.AssignmentPayAmount);
			this.SalaryPerPayPeriodAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.SalaryPerPayPeriodAmount);
			this.TeamPayAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TeamPayAmount);
			this.BonusAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.BonusAmount);
			this.AdvanceAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.AdvanceAmount);
			this.GuaranteeActualPayAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.GuaranteeActualPayAmount);
			this.GuaranteeAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.GuaranteeAmount);
			this.PaysheetTotalAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.PaysheetTotalAmount);

			//this is the Abstract Worker would replace the Person in WorkerPaysheetInfo,
			//since the person info is not populated in all places when constructing WorkerPaysheetInfo
			//we directly use the full XML of Abstract Worker
			this.AbstractWorker = new AbstractWorker();
			// The worker is read last, after all the scalar columns, matching the write order in
			// WriteXml. A new AbstractWorker is created on every read, so any previous worker
			// reference is replaced.
			this.AbstractWorker.ReadFullXml(xmlReader);
		}

		/// <summary>
		/// Writes the data to XML writer for the specified version of XML schema.
		/// </summary>
		/// <param name="xmlWriter">A XML writer provides fast, non-cached, forward only way of generating streams of XML document.</param>
		/// <param name="versionNumber">Version number of XML data schema.
		/// Default parameter value <see cref="XmlConvertableBase.VERSION_LATEST"/> indicates latest version.
		/// Use explicit version number to selectively serialize to older version for backward compatibility.</param>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			// Elements are written in the same order ReadXml reads them. The reader is
			// forward-only, so reordering either method alone breaks round-tripping.
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PaysheetID, this.PaysheetID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodID, this.PayPeriodID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsApproved, this.IsApproved);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TimecardHours, this.TimecardHours);
            // From schema version 15 on, overtime pay has its own element. Older readers only know
            // timecardPayAmount.
            if (versionNumber >= 15)
            {
                // Separate timecard overtime column from v15.
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TimecardPayAmount, this.TimecardPayAmount);
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TimecardOvertimePayAmount, this.TimecardOvertimePayAmount);
            }
            else
            {
                // For backward compatibility.
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TimecardPayAmount, this.TimecardPayAmount + this.TimecardOvertimePayAmount);
            }
            
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AssignmentHours, this.AssignmentHours);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AssignmentPayAmount, this.AssignmentPayAmount);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SalaryPerPayPeriodAmount, this.SalaryPerPayPeriodAmount);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TeamPayAmount, this.TeamPayAmount);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.BonusAmount, this.BonusAmount);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AdvanceAmount, this.AdvanceAmount);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.GuaranteeActualPayAmount, this.GuaranteeActualPayAmount);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.GuaranteeAmount, this.GuaranteeAmount);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PaysheetTotalAmount, this.PaysheetTotalAmount);

			//this is the Abstract Worker would replace the Person in WorkerPaysheetInfo,
			//since the person info is not populated in all places when constructing WorkerPaysheetInfo
			//we directly use the full XML of Abstract Worker
			Asserter.AssertIsNotNull("AbstractWorker", this.AbstractWorker);
			// The worker's full XML is nested as the final content of the paysheet element. The
			// null check above it guards objects built through the parameterless constructor,
			// where AbstractWorker is never set.
			this.AbstractWorker.WriteFullXml(xmlWriter);
		}
		#endregion
	}
}
