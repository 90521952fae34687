/*
 * Carries the totals of a repair order final bill and converts them to and from versioned XML.
 * ReadXml and WriteXml handle the elements in the same order: the required tax total, six optional
 * adjustment amounts, the estimate version list, the three footer fields, then the repair order
 * items. WriteXml uses versionNumber to decide whether the later elements are emitted. ReadXml
 * reads each element in turn and builds a new RepairOrderItems on every call. CustomerVisitStage
 * and EstimateSource are never written or read here, so they keep whatever value the caller set.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// This class is used when serializing RepairOrderFinalBills
	/// </summary>
	public sealed class RepairOrderFinalBillHeader : XmlVersionConvertableBase
	{
		/// <summary>
		/// Element names shared by ReadXml and WriteXml, so renaming one changes the XML in both
		/// directions.
		/// </summary>
		private static class XmlTag
		{
			public const string Root = "repairOrderFinalBill";
			public const string TotalTaxAmount = "totalTaxAmount";
			public const string BottomlineDiscountAmount = "bottomlineDiscountAmount";
			public const string TaxDiscrepancyAdjustmentAmount = "taxDiscrepancyAdjustmentAmount";
			public const string SaleDiscrepancyAdjustmentAmount = "saleDiscrepancyAdjustmentAmount";
			public const string RpdAmount = "rpdAmount";
			public const string BettermentAmount = "bettermentAmount";
			public const string AppearanceAllowanceAmount = "appearanceAllowanceAmount";
			public const string EstimateVersions = "estimateVersions";
			public const string MaterialCap = "materialCap";
			public const string MaterialType = "materialType";
			public const string CapAmount = "capAmount";
			public const string HasFooters = "hasFooters";
			public const string RepairOrderFooter = "repairOrderFooter";
			public const string FinalBillFooter = "finalBillFooter";
		}


		public decimal TotalTaxAmount { get; set; }

		/// <summary>
		/// This amount and the five below it are nullable and go through the optional element
		/// helpers, so a bill can leave any of them unset instead of storing zero.
		/// </summary>
		public Nullable<decimal> BottomlineDiscountAmount { get; set; }
		public Nullable<decimal> TaxDiscrepancyAdjustmentAmount { get; set; }
		public Nullable<decimal> SaleDiscrepancyAdjustmentAmount { get; set; }

		/// <summary>
		/// Like deductible
		/// </summary>
		public Nullable<decimal> RpdAmount { get; set; }

		/// <summary>
		/// Like depreciation, but only for die formed parts
		/// </summary>
		public Nullable<decimal> BettermentAmount { get; set; }

		/// <summary>
		/// Like depreciation but only for outer panels
		/// </summary>
		public Nullable<decimal> AppearanceAllowanceAmount { get; set; }

		/// <summary>
		/// Readonly, so the list instance never changes; ReadXml fills this same list through
		/// CollectionXmlConverter instead of assigning a new one.
		/// </summary>
		public readonly List<EstimateVersionAmount> EstimateVersions = new List<EstimateVersionAmount>();

		/// <summary>
		/// Indicates if the amounts are from a repair order that has footers
		/// </summary>
		public Boolean HasFooters { get; set; }

		public string RepairOrderFooter { get; set; }

		public string FinalBillFooter { get; set; }

		public RepairOrderItems RepairOrderItems { get; set; }

		public Int32 CustomerVisitStage { get; set; }

		/// <summary>
		/// Added in support of ADP.
		/// </summary>
		public string EstimateSource { get; set; }

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Reads run in the same order as the writes in WriteXml, one element after another.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
		{
			TotalTaxAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.TotalTaxAmount);

			BottomlineDiscountAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.BottomlineDiscountAmount);
			TaxDiscrepancyAdjustmentAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.TaxDiscrepancyAdjustmentAmount);
			SaleDiscrepancyAdjustmentAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.SaleDiscrepancyAdjustmentAmount);

			RpdAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.RpdAmount);
			BettermentAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.BettermentAmount);
			AppearanceAllowanceAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.AppearanceAllowanceAmount);

			CollectionXmlConverter.ReadFullXml(xmlReader, EstimateVersions, XmlTag.EstimateVersions);

			// When the optional element yields no value, HasFooters falls back to false rather
			// than staying unset.
			HasFooters = xmlReader.ReadOptionalElementAsBoolean(XmlTag.HasFooters) ?? false;
			RepairOrderFooter = xmlReader.ReadOptionalElement(XmlTag.RepairOrderFooter);
			FinalBillFooter = xmlReader.ReadOptionalElement(XmlTag.FinalBillFooter);

			// A fresh instance on each read, so items from an earlier read into this object are
			// not kept.
			RepairOrderItems = new RepairOrderItems();

			RepairOrderItems.ReadFullXml(xmlReader, versionNumber);
		}

		public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
		{
			xmlWriter.WriteRequiredElement(XmlTag.TotalTaxAmount, TotalTaxAmount);

			xmlWriter.WriteOptionalElement(XmlTag.BottomlineDiscountAmount, BottomlineDiscountAmount);
			xmlWriter.WriteOptionalElement(XmlTag.TaxDiscrepancyAdjustmentAmount, TaxDiscrepancyAdjustmentAmount);
			xmlWriter.WriteOptionalElement(XmlTag.SaleDiscrepancyAdjustmentAmount, SaleDiscrepancyAdjustmentAmount);

			xmlWriter.WriteOptionalElement(XmlTag.RpdAmount, RpdAmount);
			xmlWriter.WriteOptionalElement(XmlTag.BettermentAmount, BettermentAmount);
			xmlWriter.WriteOptionalElement(XmlTag.AppearanceAllowanceAmount, AppearanceAllowanceAmount);

			CollectionXmlConverter.WriteFullXml(xmlWriter, EstimateVersions, XmlTag.EstimateVersions);

			// The three footer fields go through the version-aware writer with 31 as the
			// threshold, while the amounts above are written for every version.
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.HasFooters, versionNumber, 31, HasFooters); //this field was new as of V31, the proceeding not needed.
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.RepairOrderFooter, versionNumber, 31, RepairOrderFooter); //not needed, but added per guidelines.
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.FinalBillFooter, versionNumber, 31, FinalBillFooter); //not needed, but added per guidelines.

			// RepairOrderItems is written only for version 43 or above. At those versions the
			// property must be set, because its WriteFullXml is called directly.
			if (versionNumber >= 43)
			{
				RepairOrderItems.WriteFullXml(xmlWriter, versionNumber);
			}
		}
	}
}
