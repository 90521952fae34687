using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Sales section of the repair order summary
	/// </summary>
	public sealed class RepairOrderSummaryItem : XmlConvertableBase
	{
		private static class XmlTag
		{
			internal const string Root = "repairOrderSummaryItem";
			internal const string AccountName = "accountName";
			internal const string SalesAmount = "salesAmount";
			internal const string TargetProfitPercent = "targetProfitPercent";
			internal const string CostAmount = "costAmount";
		}

		/// <summary>
		/// Account Name
		/// </summary>
		public string AccountName { get; private set; }

		/// <summary>
		/// Account sales amount
		/// </summary>
		public Decimal SalesAmount { get; private set; }

		/// <summary>
		/// Account target profit percent
		/// </summary>
		public Decimal TargetProfitPercent { get; private set; }
		
		/// <summary>
		/// Account target profit amount
		/// </summary>
		public Decimal TargetProfitAmount { get; private set; }
	
		/// <summary>
		/// Account Cost Amount
		/// </summary>
		public Decimal CostAmount { get; private set; }

		/// <summary>
		/// Account actual profit percent
		/// </summary>
		public Decimal ActualProfitPercent { get; private set; }

		/// <summary>
		/// Account actual profit Amount
		/// </summary>
		public Decimal ActualProfitAmount { get; private set; }

		public RepairOrderSummaryItem() { }

		public RepairOrderSummaryItem(String accountName, Decimal salesAmount, Decimal targetProfitPercent, Decimal costAmount)
		{
			AccountName = accountName;
			SalesAmount = salesAmount;
			TargetProfitPercent = targetProfitPercent;
			CostAmount = costAmount;

			recalculate();
		}

		private void recalculate()
		{
			// The profit percent is a fraction, so sales of 200 at a percent of 0.25 give a target
			// profit amount of 50.000.
			TargetProfitAmount = Decimal.Round(SalesAmount * TargetProfitPercent, 3, MidpointRounding.AwayFromZero);

			//if sales = 0, we need to do some logic for correct behavior (in which cost can not be opposite sign of 0)
			if (SalesAmount == 0)
			{
				if (CostAmount > 0)
				{
					ActualProfitPercent = 0;
					ActualProfitAmount = -CostAmount;
				}
				else if (CostAmount < 0)
				{
					ActualProfitPercent = 1;
					ActualProfitAmount = -CostAmount;
				}
				else //sales and cost = 0.
				{
					ActualProfitPercent = 0;
					ActualProfitAmount = 0;
				}
			}
			else
			{
				// Sales of 100 against a cost of 65 give 0.350 after rounding to three places; the
				// amount stays unrounded at 35.
				ActualProfitPercent = Decimal.Round(((SalesAmount - CostAmount) / SalesAmount), 3, MidpointRounding.AwayFromZero);
			//profit percent cant be negative either
				if (ActualProfitPercent < 0)
					ActualProfitPercent = 0;
				
				ActualProfitAmount = SalesAmount - CostAmount;
			}
		}

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Derived amounts are never stored in the XML; they are recomputed after each read.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader)
		{
			AccountName = xmlReader.ReadRequiredElement(XmlTag.AccountName);
			SalesAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.SalesAmount);
			TargetProfitPercent = xmlReader.ReadRequiredElementAsDecimal(XmlTag.TargetProfitPercent);
			CostAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.CostAmount);

			recalculate();
		}

		/// <summary>
		/// Only the four inputs are written, because the targets and actuals can be derived from
		/// them.
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter)
		{
			xmlWriter.WriteRequiredElement(XmlTag.AccountName, AccountName);
			xmlWriter.WriteRequiredElement(XmlTag.SalesAmount, SalesAmount);
			xmlWriter.WriteRequiredElement(XmlTag.TargetProfitPercent, TargetProfitPercent);
			xmlWriter.WriteRequiredElement(XmlTag.CostAmount, CostAmount);
		}
	}
}
