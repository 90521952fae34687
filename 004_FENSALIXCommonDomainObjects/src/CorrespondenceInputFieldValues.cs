/*
 * Gathers the repair-order, shop, owner, insurer, vehicle and estimate values used to fill
 * correspondence, and converts them to and from versioned XML. Most members are plain data read
 * and written in one fixed sequence. Nested contact, address, phone and vehicle objects serialize
 * themselves in place. Beyond these stored values it works out who pays what: Payer selects the
 * insurance, internal/warranty or customer-pays rule, CustomerPayAmount and InsurancePayAmount
 * split EstimateGrossAmount to match and cache their result, and the balance-due properties
 * subtract the recorded receipts.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class CorrespondenceInputFieldValues : XmlVersionConvertableBase
	{
		public long RepairOrderID { get; set; }
		public int RepairFacilityID { get; set; }
		public RepairOrderPayerType? Payer { get; set; }
		public string LocationName { get; set; }
		/// <summary>
		/// Readonly nested objects are created here and filled by their own ReadFullXml during
		/// ReadXml, so the references never change and are never null.
		/// </summary>
		public readonly ContactAddress LocationAddress = new ContactAddress();
		public readonly ContactPhone LocationPhone = new ContactPhone();
		public readonly ContactPhone LocationFax = new ContactPhone();
		public string FederalIDNumber { get; set; }
		public string StateIDNumber { get; set; }
		public string ResaleNumber { get; set; }
		public string LocationBar { get; set; }
		public string LocationEpa { get; set; }
		public string LocationSmsaNumber { get; set; }
		public string LocationFederalEpaNumber { get; set; }
		public string LocationBusinessLicenseNumber { get; set; }
		public readonly Contact Owner = new Contact();
		public readonly Contact Insured = new Contact();
		public readonly ContactSimple InsuranceAdjuster = new ContactSimple();
		public readonly ContactName ServiceWriter = new ContactName();
		public string InsuranceCompanyName { get; set; }
		public readonly ContactAddress ClaimOfficeAddress = new ContactAddress();
		public string ClaimNumber { get; set; }
		/// <summary>
		/// A null Deductible counts as zero in both pay calculations.
		/// </summary>
		public decimal? Deductible { get; set; }
		public decimal? InsurerPrepaidAmount { get; set; }
		public DateTime? LossDate { get; set; }
		public readonly VehicleSimple Vehicle = new VehicleSimple();
		public string JobNumber { get; set; }
		public string RepairOrderNumber { get; set; }
		public DateTime? VehicleInDateTime { get; set; }
		public int? MileageIn { get; set; }
		public string VIN { get; set; }
		public decimal? OriginalEstimateAmount { get; set; }
		public decimal? TotalSupplementAmount { get; set; }
		/// <summary>
		/// Every pay split is capped by this gross amount and taken from it.
		/// </summary>
		public decimal EstimateGrossAmount { get; set; }
		public decimal EstimateCustomerPayAmount { get; set; }
		public decimal EstimateInsurancePayAmount { get; set; }
		public decimal? EstimateAppearanceAllowanceAmount { get; set; }
		public decimal EstimateBettermentAmount { get; set; }
		public decimal? EstimateRelatedPriorDamageAmount { get; set; }

		/// <summary>
		/// Sums the charges the customer bears beyond the deductible, with either nullable part
		/// counting as zero when unset. Example: betterment 100, prior damage null and appearance
		/// allowance 50 give 150.
		/// </summary>
		private decimal customerChargeTotalAmount
		{
			get
			{
				return EstimateBettermentAmount + (EstimateRelatedPriorDamageAmount ?? 0) +
					(EstimateAppearanceAllowanceAmount ?? 0);
			}
		}

		/// <summary>
		/// Stays null until CustomerPayAmount is first read.
		/// </summary>
		private decimal? _customerPayAmount;
		/// <summary>
		/// Worked out once on first read and reused after that, so later changes to Payer,
		/// Deductible or the estimate amounts do not show. For insurance pay it is the deductible
		/// plus customer charges, capped at the gross: 500 + 150 = 650 against a gross of 2000
		/// gives 650, and against a gross of 400 gives 400. Internal or warranty gives 0. Any other
		/// payer, including none, pays the full gross.
		/// </summary>
		public decimal? CustomerPayAmount
		{
			get
			{
				if (_customerPayAmount == null)
				{
					if (IsInsurancePay)
						_customerPayAmount = Math.Min((Deductible ?? 0) + customerChargeTotalAmount, EstimateGrossAmount);
					else if (IsInternalOrWarranty)
						_customerPayAmount = 0;
					else
						_customerPayAmount = EstimateGrossAmount;
				}
				// The fallback turns the nullable cache into a plain value, so callers never get
				// null here.
				return _customerPayAmount ?? 0;
			}
		}

		/// <summary>
		/// Filled on the first read of InsurancePayAmount and reused after that.
		/// </summary>
		private decimal? _insurancePayAmount;
		/// <summary>
		/// For insurance pay this is the gross left after the customer's capped share, using the
		/// same cap, so the two add up to EstimateGrossAmount when both are first read with the
		/// same inputs. Gross 2000 minus 650 gives 1350, and gross 400 gives 0. It is 0 for any
		/// other payer. Like CustomerPayAmount, it is cached and ignores later changes.
		/// </summary>
		public decimal InsurancePayAmount
		{
			get
			{
				if (_insurancePayAmount == null)
				{
					var tempInsurancePayAmount = !IsInsurancePay ? 0 :
						EstimateGrossAmount - Math.Min((Deductible ?? 0) + customerChargeTotalAmount, EstimateGrossAmount);

					_insurancePayAmount = tempInsurancePayAmount;
				}

				return _insurancePayAmount ?? 0;
			}
		}

		/// <summary>
		/// These receipts are what each party has already paid; the balance-due properties subtract
		/// them from the worked-out pay amounts.
		/// </summary>
		public decimal TotalCustomerReceiptAmount { get; set; }
		public decimal TotalInsuranceReceiptAmount { get; set; }

		/// <summary>
		/// Returns false when Payer is unset, so a missing payer takes the customer-pays-all branch
		/// in CustomerPayAmount.
		/// </summary>
		public bool IsInsurancePay
		{
			get
			{
				if (Payer != null)
					return Payer == RepairOrderPayerType.InsuranceCompany;
				else
					return false;
			}
		}
		/// <summary>
		/// Also false for a null Payer. It is true only for Internal or Warranty, and true means a
		/// customer share of zero.
		/// </summary>
		public bool IsInternalOrWarranty
		{
			get
			{
				if (Payer != null)
					return Payer == RepairOrderPayerType.Internal || Payer == RepairOrderPayerType.Warranty;
				else
					return false;
			}
		}
		/// <summary>
		/// The customer share minus customer receipts, e.g. 650 - 200 = 450; it goes negative when
		/// receipts are larger than the share. Reading it also fills the CustomerPayAmount cache.
		/// </summary>
		public decimal? TotalCustomerBalanceDueAmount
		{
			get
			{
				var payAmount = CustomerPayAmount;
				var receiptAmount = TotalCustomerReceiptAmount;
				if(payAmount != null)
					return payAmount - receiptAmount;
				else
					return null;
			}
		}
		/// <summary>
		/// The insurance share minus insurance receipts, e.g. 1350 - 1000 = 350. It is declared
		/// nullable but always holds a value.
		/// </summary>
		public decimal? TotalInsuranceBalanceDueAmount
		{
			get
			{
				return (InsurancePayAmount - TotalInsuranceReceiptAmount);
			}
		}

		public override string XmlTagRoot { get { return XmlTag.Root; } }

		/// <summary>
		/// Reads elements in exactly the order WriteXml writes them, because a forward-only
		/// XmlReader cannot go back. Only Owner and Insured are given versionNumber. This method
		/// sets stored properties only, so pay amounts already cached on this instance keep their
		/// old values.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			this.RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);
			this.RepairFacilityID = xmlReader.ReadRequiredElementAsInt32(XmlTag.RepairFacilityID);
			this.Payer = xmlReader.ReadOptionalElementAsEnumName<RepairOrderPayerType>(XmlTag.Payer);
			this.LocationName = xmlReader.ReadRequiredElement(XmlTag.LocationName);
			this.LocationAddress.ReadFullXml(xmlReader);
			this.LocationPhone.ReadFullXml(xmlReader);
			this.LocationFax.ReadFullXml(xmlReader);
			this.FederalIDNumber = xmlReader.ReadOptionalElement(XmlTag.FederalIDNumber);
			this.StateIDNumber = xmlReader.ReadOptionalElement(XmlTag.StateIDNumber);
			this.ResaleNumber = xmlReader.ReadOptionalElement(XmlTag.ResaleNumber);
			this.LocationBar = xmlReader.ReadOptionalElement(XmlTag.LocationBar);
			this.LocationEpa = xmlReader.ReadOptionalElement(XmlTag.LocationEpa);
			this.LocationSmsaNumber = xmlReader.ReadOptionalElement(XmlTag.LocationSmsaNumber);
			this.LocationFederalEpaNumber = xmlReader.ReadOptionalElement(XmlTag.LocationFederalEpaNumber);
			this.LocationBusinessLicenseNumber = xmlReader.ReadOptionalElement(XmlTag.LocationBusinessLicenseNumber);
			this.Owner.ReadFullXml(xmlReader, versionNumber);
			this.Insured.ReadFullXml(xmlReader, versionNumber);
			this.InsuranceAdjuster.ReadFullXml(xmlReader);
			this.ServiceWriter.ReadFullXml(xmlReader);
			this.InsuranceCompanyName = xmlReader.ReadOptionalElement(XmlTag.InsuranceCompanyName);
			this.ClaimOfficeAddress.ReadFullXml(xmlReader);
			this.ClaimNumber = xmlReader.ReadOptionalElement(XmlTag.ClaimNumber);
			this.Deductible = xmlReader.ReadOptionalElementAsDecimal(XmlTag.Deductible);
			this.InsurerPrepaidAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.InsurerPrepaidAmount);
			this.LossDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.LossDate);
			this.Vehicle.ReadFullXml(xmlReader);
			this.JobNumber = xmlReader.ReadOptionalElement(XmlTag.JobNumber);
			this.RepairOrderNumber = xmlReader.ReadOptionalElement(XmlTag.RepairOrderNumber);
			this.VehicleInDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.VehicleInDateTime);
			this.MileageIn = xmlReader.ReadOptionalElementAsInt32(XmlTag.MileageIn);
			this.VIN = xmlReader.ReadOptionalElement(XmlTag.VIN);
			this.OriginalEstimateAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.OriginalEstimateAmount);
			this.TotalSupplementAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.TotalSupplementAmount);
			this.EstimateGrossAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.EstimateGrossAmount);
			this.EstimateCustomerPayAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.EstimateCustomerPayAmount);
			this.EstimateInsurancePayAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.EstimateInsurancePayAmount);
			this.EstimateAppearanceAllowanceAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.EstimateAppearanceAllowanceAmount);
			this.EstimateBettermentAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.EstimateBettermentAmount);
			this.EstimateRelatedPriorDamageAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.EstimateRelatedPriorDamageAmount);
			this.TotalCustomerReceiptAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.TotalCustomerReceiptAmount);
			this.TotalInsuranceReceiptAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.TotalInsuranceReceiptAmount);
		}

		/// <summary>
		/// Mirrors ReadXml element for element. The worked-out pay and balance amounts are not
		/// written; a deserialized instance works them out again from the stored estimate values on
		/// first read.
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, this.RepairOrderID);
			xmlWriter.WriteRequiredElement(XmlTag.RepairFacilityID, this.RepairFacilityID);
			xmlWriter.WriteOptionalElement(XmlTag.Payer, this.Payer);
			xmlWriter.WriteRequiredElement(XmlTag.LocationName, this.LocationName);
			this.LocationAddress.WriteFullXml(xmlWriter);
			this.LocationPhone.WriteFullXml(xmlWriter);
			this.LocationFax.WriteFullXml(xmlWriter);
			xmlWriter.WriteOptionalElement(XmlTag.FederalIDNumber, this.FederalIDNumber);
			xmlWriter.WriteOptionalElement(XmlTag.StateIDNumber, this.StateIDNumber);
			xmlWriter.WriteOptionalElement(XmlTag.ResaleNumber, this.ResaleNumber);
			xmlWriter.WriteOptionalElement(XmlTag.LocationBar, this.LocationBar);
			xmlWriter.WriteOptionalElement(XmlTag.LocationEpa, this.LocationEpa);
			xmlWriter.WriteOptionalElement(XmlTag.LocationSmsaNumber, this.LocationSmsaNumber);
			xmlWriter.WriteOptionalElement(XmlTag.LocationFederalEpaNumber, this.LocationFederalEpaNumber);
			xmlWriter.WriteOptionalElement(XmlTag.LocationBusinessLicenseNumber, this.LocationBusinessLicenseNumber);
			this.Owner.WriteFullXml(xmlWriter, versionNumber);
			this.Insured.WriteFullXml(xmlWriter, versionNumber);
			this.InsuranceAdjuster.WriteFullXml(xmlWriter);
			this.ServiceWriter.WriteFullXml(xmlWriter);
			xmlWriter.WriteOptionalElement(XmlTag.InsuranceCompanyName, this.InsuranceCompanyName);
			this.ClaimOfficeAddress.WriteFullXml(xmlWriter);
			xmlWriter.WriteOptionalElement(XmlTag.ClaimNumber, this.ClaimNumber);
			xmlWriter.WriteOptionalElement(XmlTag.Deductible, this.Deductible);
			xmlWriter.WriteOptionalElement(XmlTag.InsurerPrepaidAmount, this.InsurerPrepaidAmount);
			// LossDate, MileageIn and VIN go through WriteOptionalElementVersionXml with
			// versionNumber and a fixed number (42 for the first two, 3 for VIN), so their output
			// is tied to the caller's version. ReadXml reads these three with the plain optional
			// readers.
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.LossDate, versionNumber, 42, this.LossDate);
			this.Vehicle.WriteFullXml(xmlWriter);
			xmlWriter.WriteOptionalElement(XmlTag.JobNumber, this.JobNumber);
			xmlWriter.WriteOptionalElement(XmlTag.RepairOrderNumber, this.RepairOrderNumber);
			xmlWriter.WriteOptionalElement(XmlTag.VehicleInDateTime, this.VehicleInDateTime);
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.MileageIn, versionNumber, 42, this.MileageIn);
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.VIN, versionNumber, 3, this.VIN);
			xmlWriter.WriteOptionalElement(XmlTag.OriginalEstimateAmount, this.OriginalEstimateAmount);
			xmlWriter.WriteOptionalElement(XmlTag.TotalSupplementAmount, this.TotalSupplementAmount);
			xmlWriter.WriteRequiredElement(XmlTag.EstimateGrossAmount, this.EstimateGrossAmount);
			xmlWriter.WriteRequiredElement(XmlTag.EstimateCustomerPayAmount, this.EstimateCustomerPayAmount);
			xmlWriter.WriteRequiredElement(XmlTag.EstimateInsurancePayAmount, this.EstimateInsurancePayAmount);
			xmlWriter.WriteOptionalElement(XmlTag.EstimateAppearanceAllowanceAmount, this.EstimateAppearanceAllowanceAmount);
			xmlWriter.WriteRequiredElement(XmlTag.EstimateBettermentAmount, this.EstimateBettermentAmount);
			xmlWriter.WriteOptionalElement(XmlTag.EstimateRelatedPriorDamageAmount, this.EstimateRelatedPriorDamageAmount);
			xmlWriter.WriteRequiredElement(XmlTag.TotalCustomerReceiptAmount, this.TotalCustomerReceiptAmount);
			xmlWriter.WriteRequiredElement(XmlTag.TotalInsuranceReceiptAmount, this.TotalInsuranceReceiptAmount);
		}

		/// <summary>
		/// These are the element names for the scalar fields only, since nested objects supply
		/// their own tags. Renaming a constant changes the XML for both reading and writing.
		/// </summary>
		private class XmlTag
		{
			public const string Root = "correspondenceInputFieldValues";
			public const string RepairOrderID = "repairOrderID";
			public const string RepairFacilityID = "repairFacilityID";
			public const string Payer = "payer";
			public const string LocationName = "locationName";
			public const string FederalIDNumber = "federalIDNumber";
			public const string StateIDNumber = "stateIDNumber";
			public const string ResaleNumber = "resaleNumber";
			public const string LocationBar = "locationBar";
			public const string LocationEpa = "locationEpa";
			public const string LocationSmsaNumber = "locationSmsaNumber";
			public const string LocationFederalEpaNumber = "locationFederalEpaNumber";
			public const string LocationBusinessLicenseNumber = "locationBusinessLicenseNumber";
			public const string InsuranceCompanyName = "insuranceCompanyName";
			public const string ClaimNumber = "claimNumber";
			public const string Deductible = "deductible";
			public const string InsurerPrepaidAmount = "insurerPrepaidAmount";
			public const string LossDate = "lossDate";
			public const string JobNumber = "jobNumber";
			public const string RepairOrderNumber = "repairOrderNumber";
			public const string VehicleInDateTime = "vehicleInDateTime";
			public const string MileageIn = "mileageIn";
			public const string VIN = "VIN";
			public const string OriginalEstimateAmount = "originalEstimateAmount";
			public const string TotalSupplementAmount = "totalSupplementAmount";
			public const string EstimateGrossAmount = "estimateGrossAmount";
			public const string EstimateCustomerPayAmount = "estimateCustomerPayAmount";
			public const string EstimateInsurancePayAmount = "estimateInsurancePayAmount";
			public const string EstimateAppearanceAllowanceAmount = "estimateAppearanceAllowanceAmount";
			public const string EstimateBettermentAmount = "estimateBettermentAmount";
			public const string EstimateRelatedPriorDamageAmount = "estimateRelatedPriorDamageAmount";
			public const string TotalCustomerReceiptAmount = "totalCustomerReceiptAmount";
			public const string TotalInsuranceReceiptAmount = "totalInsuranceReceiptAmount";
		}
	}
}
