/*
 * Models one additional cost line on an estimate: it extends Charge with a cost type, an amount
 * and an included flag, and converts them to and from XML. ReadAdditionalCostXml and
 * WriteAdditionalCostXml handle the same nine elements in the same order. Those elements mix this
 * class's fields with the discount, markup, tax and taxable members it inherits. The ignore flag
 * has its own pair of methods. IsApplied combines the amount, ignore and included state into one
 * yes/no answer.
 */
using System.Xml;
using FENSALIX.Framework.Xml;


namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// The debugger shows the cost type and amount, so a null type or amount appears blank in watch
	/// windows.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("AdditionalCost: {AdditionalCostType} {Amount}")]
	public sealed class AdditionalCostCharge : Charge
	{
		#region Constants


		private const string tagIgnoreAdditionalCost = "ignore_additional_cost";
		private const string tagAdditionalCostAmount = "additional_cost_amount";
		private const string tagAdditionalCostDiscountAmount = "additional_cost_discount_amount";
		private const string tagAdditionalCostDiscountRate = "additional_cost_discount_rate";
		private const string tagAdditionalCostIsIncluded = "additional_cost_is_included";
		private const string tagAdditionalCostIsTaxable = "additional_cost_is_taxable";
		private const string tagAdditionalCostMarkupAmount = "additional_cost_markup_amount";
		private const string tagAdditionalCostMarkupRate = "additional_cost_markup_rate";
		private const string tagAdditionalCostTaxRate = "additional_cost_tax_rate";
		private const string tagAdditionalCostTypeCode = "additional_cost_type_code";


		#endregion


		#region Data members


		private AdditionalCostType? _additionalCostType;
		private decimal? _amount;
		private bool _isCostIncluded;


		#endregion


		#region Properties


		public AdditionalCostType? AdditionalCostType
		{
			get
			{
				return _additionalCostType;
			}

			set
			{
				_additionalCostType = value;
			}
		}

		public decimal? Amount
		{
			get
			{
				return _amount;
			}

			set
			{
				_amount = value;
			}
		}

		public bool IsCostIncluded
		{
			get
			{
				return _isCostIncluded;
			}

			set
			{
				_isCostIncluded = value;
			}
		}

		/// <summary>
		/// Gets whether the additional cost is applied.
		/// </summary>
		public bool IsApplied 
		{ 
			get
			{
				// All four conditions must hold. For example, Amount 25.00 that is neither ignored
				// nor included gives true. Amount 0.00, a null Amount, or an included cost gives
				// false. The nullable comparison with 0.0M alone would let null through, so
				// HasValue is checked first.
				return (Amount.HasValue &&
					Amount != 0.0M &&
					!IsChargeIgnored &&
					!IsCostIncluded);
			}
		}


		#endregion


		#region Internal methods


		internal void ReadAdditionalCostXml(XmlReader xmlReader)
		{
			// This sequence mirrors WriteAdditionalCostXml element for element. A tag added or
			// moved in one method should be changed the same way in the other.
			_amount               = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagAdditionalCostAmount);
			DiscountAmount        = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagAdditionalCostDiscountAmount);
			DiscountRate          = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagAdditionalCostDiscountRate);
			_isCostIncluded       = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagAdditionalCostIsIncluded);
			IsChargeTaxable       = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagAdditionalCostIsTaxable);
			MarkupAmount          = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagAdditionalCostMarkupAmount);
			MarkupRate            = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagAdditionalCostMarkupRate);
			TaxRate               = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagAdditionalCostTaxRate);
			// The type code is read as text and then mapped to a nullable AdditionalCostType by
			// EstimateLookupConverter.
			_additionalCostType   = EstimateLookupConverter.ToNullableAdditionalCostType(XmlUtility.ReadOptionalElement(xmlReader, tagAdditionalCostTypeCode));
		}
		
		/// <summary>
		/// The ignore flag is kept apart from the other elements, so the caller decides where it is
		/// read relative to the main block.
		/// </summary>
		internal void ReadIgnoreAdditionalCostXml(XmlReader xmlReader)
		{
			IsChargeIgnored				  = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagIgnoreAdditionalCost);
		}

		/// <summary>
		/// The inherited Charge values are written here alongside this class's own fields, in the
		/// same order that ReadAdditionalCostXml reads them.
		/// </summary>
		internal void WriteAdditionalCostXml(XmlWriter xmlWriter)
		{
			XmlUtility.WriteOptionalElement(xmlWriter, tagAdditionalCostAmount, _amount);
			XmlUtility.WriteOptionalElement(xmlWriter, tagAdditionalCostDiscountAmount, DiscountAmount);
			XmlUtility.WriteOptionalElement(xmlWriter, tagAdditionalCostDiscountRate, DiscountRate);
			XmlUtility.WriteRequiredElement(xmlWriter, tagAdditionalCostIsIncluded, _isCostIncluded);
			XmlUtility.WriteRequiredElement(xmlWriter, tagAdditionalCostIsTaxable, IsChargeTaxable);
			XmlUtility.WriteOptionalElement(xmlWriter, tagAdditionalCostMarkupAmount, MarkupAmount);
			XmlUtility.WriteOptionalElement(xmlWriter, tagAdditionalCostMarkupRate, MarkupRate);
			XmlUtility.WriteOptionalElement(xmlWriter, tagAdditionalCostTaxRate, TaxRate);
			// The nullable enum is passed straight to the writer, while reading goes through
			// EstimateLookupConverter.
			XmlUtility.WriteOptionalElement(xmlWriter, tagAdditionalCostTypeCode, _additionalCostType);
		}
		
		internal void WriteIgnoreAdditionalCostXml(XmlWriter xmlWriter)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, tagIgnoreAdditionalCost, IsChargeIgnored);
		}

		#endregion
	}
}
