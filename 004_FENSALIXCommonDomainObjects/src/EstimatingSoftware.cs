/*
 * Holds header data about the estimating software session behind an estimate, together with its
 * gross and net totals, and moves it to and from XML. This data covers logon, versions,
 * identifiers, dates, and the commit and total-loss flags. WriteEstimatingSoftwareXml and
 * ReadEstimatingSoftwareXml process the est_sw_ elements in the same fixed order, which is
 * alphabetical by tag name. The platform element is handled by a separate pair of methods, so
 * callers decide where it appears relative to that block. Dates and amounts are nullable, while
 * the two booleans always go through the required read and write calls. The properties do no
 * validation.
 */
using System;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Nothing in the class links one amount to another. For example, GrossTotalAmount is not
	/// derived from the component amounts, so each total holds whatever the source or a caller
	/// supplied.
	/// </summary>
	public sealed class EstimatingSoftware
	{
		#region Constants


		/// <summary>
		/// This tag lacks the est_sw_ prefix and is read and written only by the platform methods,
		/// not by the main pair.
		/// </summary>
		private const string tagEstimatingPlatform							= "estimating_platform";
		/// <summary>
		/// The remaining tags are listed alphabetically, and both XML methods process them in this
		/// same order. A new tag should go into both methods at the same position.
		/// </summary>
		private const string tagEst_sw_creation_datetime					= "est_sw_creation_datetime";
		private const string tagEst_sw_database_date						= "est_sw_database_date";
		private const string tagEst_sw_database_version						= "est_sw_database_version";
		private const string tagEst_sw_estimate_file_id						= "est_sw_estimate_file_id";
		private const string tagEst_sw_host_control_number					= "est_sw_host_control_number";
		private const string tagEst_sw_host_transaction_id					= "est_sw_host_transaction_id";
		private const string tagEst_sw_is_committed							= "est_sw_is_committed";
		private const string tagEst_sw_is_total_loss						= "est_sw_is_total_loss";
		private const string tagEst_sw_logon_code							= "est_sw_logon_code";
		private const string tagEst_sw_logon_name							= "est_sw_logon_name";
		private const string tagEst_sw_repair_order_id						= "est_sw_repair_order_id";
		private const string tagEst_sw_software_version						= "est_sw_software_version";
		private const string tagEst_sw_supplement_number					= "est_sw_supplement_number";
		private const string tagEst_sw_transaction_type						= "est_sw_transaction_type";
		private const string tagEst_sw_transmission_datetime				= "est_sw_transmission_datetime";
		private const string tagEst_sw_ttl_gross_appearance_allowance_amount= "est_sw_ttl_gross_appearance_allowance_amount";
		private const string tagEst_sw_ttl_gross_betterment_amount			= "est_sw_ttl_gross_betterment_amount";
		private const string tagEst_sw_ttl_gross_customer_responsibility_amount = "est_sw_ttl_gross_customer_responsibility_amount";
		private const string tagEst_sw_ttl_gross_deductible_amount			= "est_sw_ttl_gross_deductible_amount";
		private const string tagEst_sw_ttl_gross_gst_amount					= "est_sw_ttl_gross_gst_amount";
		private const string tagEst_sw_ttl_gross_rpd_amount					= "est_sw_ttl_gross_rpd_amount";
		private const string tagEst_sw_ttl_gross_supplement_amount			= "est_sw_ttl_gross_supplement_amount";
		private const string tagEst_sw_ttl_gross_tax_amount					= "est_sw_ttl_gross_tax_amount";
		private const string tagEst_sw_ttl_gross_total_amount				= "est_sw_ttl_gross_total_amount";
		private const string tagEst_sw_ttl_gross_total_discount_amount		= "est_sw_ttl_gross_total_discount_amount";
		private const string tagEst_sw_ttl_gross_upd_amount					= "est_sw_ttl_gross_upd_amount";
		private const string tagEst_sw_ttl_net_supplement_amount			= "est_sw_ttl_net_supplement_amount";
		private const string tagEst_sw_ttl_net_total_amount					= "est_sw_ttl_net_total_amount";
		private const string tagEst_sw_ttl_previous_net_amount				= "est_sw_ttl_previous_net_amount";
		private const string tagEst_sw_unique_file_id						= "est_sw_unique_file_id";


		#endregion


		#region Data members


		/// <summary>
		/// The fields use "login" while the public properties and tags use "logon". Trace the XML
		/// mapping by property name, since that is what the read and write methods use.
		/// </summary>
		private string _loginName;
		private string _loginCode;
		private string _estimatingPlatform;
		private string _softwareVersion;
		private string _databaseVersion;
		/// <summary>
		/// Nullable so that an absent optional date can be held as null instead of a default
		/// DateTime.
		/// </summary>
		private DateTime? _databaseDate;
		private string _uniqueFileID;
		private string _repairOrderID;
		private string _estimateFileID;
		private string _supplementNumber;
		private string _hostTransactionID;
		private string _hostControlNumber;
		private string _transactionType;
		/// <summary>
		/// Both dates are nullable and go through the optional DateTime read and write calls, like
		/// DatabaseDate.
		/// </summary>
		private DateTime? _createdDate;
		private DateTime? _transmissionDate;
		/// <summary>
		/// Unlike the nullable members, these flags start as false and are always emitted as
		/// required elements. An object that was never populated therefore still writes both flags
		/// as false.
		/// </summary>
		private bool _isCommitted;
		private bool _isTotalLoss;

		/// <summary>
		/// Each gross amount maps to one est_sw_ttl_gross_ tag. A null value stands for an optional
		/// element with no value, not for zero.
		/// </summary>
		private decimal? _grossTotalAmount;
		private decimal? _grossSupplementAmount;
		private decimal? _grossBettermentAmount;
		private decimal? _grossRpdAmount;
		private decimal? _grossUpdAmount;
		private decimal? _grossTotalDiscountAmount;
		private decimal? _grossTaxAmount;
		private decimal? _grossGstAmount;
		private decimal? _grossDeductibleAmount;
		private decimal? _grossCustomerResponsibilityAmount;
		private decimal? _grossAppearanceAllowanceAmount;

		/// <summary>
		/// Net amounts work like the gross ones: each is a nullable decimal mapped to an
		/// est_sw_ttl_ tag.
		/// </summary>
		private decimal? _netTotalAmount;
		private decimal? _netSupplementAmount;
		private decimal? _previousNetAmount;
		/// <summary>
		/// Unlike the other amounts, this field has no tag constant and neither XML method refers
		/// to it.
		/// </summary>
		private decimal? _previousSupplementGrossAmount;


		#endregion


		#region Properties
		/// <summary>
		/// Accessor for _loginName. The naming gap between field and property matters only when
		/// searching the code.
		/// </summary>
		public string LogonName 
		{
			get
			{
				return _loginName;
			}

			set
			{
				_loginName = value;
			}
		}

		public string LogonCode 
		{
			get
			{
				return _loginCode;
			}

			set
			{
				_loginCode = value;
			}
		}

		public string EstimatingPlatform 
		{
			get
			{
				return _estimatingPlatform;
			}

			set
			{
				_estimatingPlatform = value;
			}
		}

		public string SoftwareVersion 
		{
			get
			{
				return _softwareVersion;
			}

			set
			{
				_softwareVersion = value;
			}
		}

		public string DatabaseVersion 
		{
			get
			{
				return _databaseVersion;
			}

			set
			{
				_databaseVersion = value;
			}
		}

		public DateTime? DatabaseDate
		{
			get
			{
				return _databaseDate;
			}

			set
			{
				_databaseDate = value;
			}
		}

		public string UniqueFileID
		{
			get
			{
				return _uniqueFileID;
			}

			set
			{
				_uniqueFileID = value;
			}
		}

		public string RepairOrderID 
		{
			get
			{
				return _repairOrderID;
			}

			set
			{
				_repairOrderID = value;
			}
		}

		public string EstimateFileID
		{
			get
			{
				return _estimateFileID;
			}

			set
			{
				_estimateFileID = value;
			}
		}

		public string SupplementNumber 
		{
			get
			{
				return _supplementNumber;
			}

			set
			{
				_supplementNumber = value;
			}
		}

		public string HostTransactionID 
		{
			get
			{
				return _hostTransactionID;
			}

			set
			{
				_hostTransactionID = value;
			}
		}

		public string HostControlNumber
		{
			get
			{
				return _hostControlNumber;
			}

			set
			{
				_hostControlNumber = value;
			}
		}

		public string TransactionType
		{
			get
			{
				return _transactionType;
			}

			set
			{
				_transactionType = value;
			}
		}

		public DateTime? CreatedDate 
		{
			get
			{
				return _createdDate;
			}

			set
			{
				_createdDate = value;
			}
		}

		public DateTime? TransmissionDate 
		{
			get
			{
				return _transmissionDate;
			}

			set
			{
				_transmissionDate = value;
			}
		}

		/// <summary>
		/// Plain accessor over a non-nullable flag, so there is no way to express "unknown"; the
		/// value is either true or false.
		/// </summary>
		public bool IsCommitted 
		{
			get
			{
				return _isCommitted;
			}

			set
			{
				_isCommitted = value;
			}
		}

		public bool IsTotalLoss 
		{
			get
			{
				return _isTotalLoss;
			}

			set
			{
				_isTotalLoss = value;
			}
		}

		/// <summary>
		/// Set directly from the est_sw_ttl_gross_total_amount element; the class does not compute
		/// or cross-check it.
		/// </summary>
		public decimal? GrossTotalAmount 
		{
			get
			{
				return _grossTotalAmount;
			}

			set
			{
				_grossTotalAmount = value;
			}
		}

		public decimal? GrossSupplementAmount 
		{
			get
			{
				return _grossSupplementAmount;
			}

			set
			{
				_grossSupplementAmount = value;
			}
		}

		public decimal? GrossBettermentAmount 
		{
			get
			{
				return _grossBettermentAmount;
			}

			set
			{
				_grossBettermentAmount = value;
			}
		}

		public decimal? GrossRpdAmount 
		{
			get
			{
				return _grossRpdAmount;
			}

			set
			{
				_grossRpdAmount = value;
			}
		}

		public decimal? GrossUpdAmount 
		{
			get
			{
				return _grossUpdAmount;
			}

			set
			{
				_grossUpdAmount = value;
			}
		}

		public decimal? GrossTotalDiscountAmount 
		{
			get
			{
				return _grossTotalDiscountAmount;
			}

			set
			{
				_grossTotalDiscountAmount = value;
			}
		}

		public decimal? GrossTaxAmount 
		{
			get
			{
				return _grossTaxAmount;
			}

			set
			{
				_grossTaxAmount = value;
			}
		}

		public decimal? GrossGstAmount 
		{
			get
			{
				return _grossGstAmount;
			}

			set
			{
				_grossGstAmount = value;
			}
		}

		public decimal? GrossDeductibleAmount 
		{
			get
			{
				return _grossDeductibleAmount;
			}

			set
			{
				_grossDeductibleAmount = value;
			}
		}

		public decimal? GrossCustomerResponsibilityAmount 
		{
			get
			{
				return _grossCustomerResponsibilityAmount;
			}

			set
			{
				_grossCustomerResponsibilityAmount = value;
			}
		}

		public decimal? GrossAppearanceAllowanceAmount 
		{
			get
			{
				return _grossAppearanceAllowanceAmount;
			}

			set
			{
				_grossAppearanceAllowanceAmount = value;
			}
		}

		/// <summary>
		/// Like the gross total, this is stored and written as given, with no relationship enforced
		/// to the supplement or previous-net amounts.
		/// </summary>
		public decimal? NetTotalAmount 
		{
			get
			{
				return _netTotalAmount;
			}

			set
			{
				_netTotalAmount = value;
			}
		}

		public decimal? NetSupplementAmount 
		{
			get
			{
				return _netSupplementAmount;
			}

			set
			{
				_netSupplementAmount = value;
			}
		}

		public decimal? PreviousNetAmount 
		{
			get
			{
				return _previousNetAmount;
			}

			set
			{
				_previousNetAmount = value;
			}
		}

		public decimal? PreviousSupplementGrossAmount 
		{
			get
			{
				return _previousSupplementGrossAmount;
			}

			set
			{
				_previousSupplementGrossAmount = value;
			}
		}

		#endregion

		/// <summary>
		/// Writes the est_sw_ elements in alphabetical tag order, the same order
		/// ReadEstimatingSoftwareXml reads them. Reordering lines here without changing the reader
		/// breaks the pairing between the two methods.
		/// </summary>
		internal void WriteEstimatingSoftwareXml(XmlWriter xmlWriter)
		{
			// Values go through the public properties rather than the fields, so any logic later
			// added to a getter also applies to the XML output.
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_creation_datetime, CreatedDate);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_database_date, DatabaseDate);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_database_version, DatabaseVersion);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_estimate_file_id, EstimateFileID);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_host_control_number, HostControlNumber);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_host_transaction_id, HostTransactionID);
			// The two booleans use WriteRequiredElement because their non-nullable type always has
			// a value to write.
			XmlUtility.WriteRequiredElement(xmlWriter, tagEst_sw_is_committed, IsCommitted);
			XmlUtility.WriteRequiredElement(xmlWriter, tagEst_sw_is_total_loss, IsTotalLoss);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_logon_code, LogonCode);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_logon_name, LogonName);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_repair_order_id, RepairOrderID);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_software_version, SoftwareVersion);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_supplement_number, SupplementNumber);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_transaction_type, TransactionType);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_transmission_datetime, TransmissionDate);
			// The amount tags continue the alphabetical order, so appearance allowance comes
			// before betterment even though the fields are declared in a different order.
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_ttl_gross_appearance_allowance_amount, GrossAppearanceAllowanceAmount);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_ttl_gross_betterment_amount, GrossBettermentAmount);			
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_ttl_gross_customer_responsibility_amount, GrossCustomerResponsibilityAmount);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_ttl_gross_deductible_amount, GrossDeductibleAmount);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_ttl_gross_gst_amount, GrossGstAmount);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_ttl_gross_rpd_amount, GrossRpdAmount);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_ttl_gross_supplement_amount, GrossSupplementAmount);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_ttl_gross_tax_amount, GrossTaxAmount);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_ttl_gross_total_amount, GrossTotalAmount);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_ttl_gross_total_discount_amount, GrossTotalDiscountAmount);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_ttl_gross_upd_amount, GrossUpdAmount);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_ttl_net_supplement_amount, NetSupplementAmount);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_ttl_net_total_amount, NetTotalAmount);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_ttl_previous_net_amount, PreviousNetAmount);
			// The unique file id comes last because its tag sorts after every est_sw_ttl_ tag.
			XmlUtility.WriteOptionalElement(xmlWriter, tagEst_sw_unique_file_id, UniqueFileID);
		}

		/// <summary>
		/// The platform value is written on its own, letting the caller place it outside the
		/// est_sw_ block.
		/// </summary>
		internal void WriteEstimatingPlatformXml(XmlWriter xmlWriter)
		{
			XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatingPlatform, EstimatingPlatform);
		}

		/// <summary>
		/// Reads the same elements in the same order as WriteEstimatingSoftwareXml, assigning each
		/// through its property setter. The sequence must stay aligned with the writer.
		/// </summary>
		internal void ReadEstimatingSoftwareXml(XmlReader xmlReader)
		{
			CreatedDate					= XmlUtility.ReadOptionalElementAsDateTime(xmlReader, tagEst_sw_creation_datetime);
			DatabaseDate				= XmlUtility.ReadOptionalElementAsDateTime(xmlReader, tagEst_sw_database_date);
			DatabaseVersion				= XmlUtility.ReadOptionalElement(xmlReader, tagEst_sw_database_version);
			EstimateFileID				= XmlUtility.ReadOptionalElement(xmlReader, tagEst_sw_estimate_file_id);
			HostControlNumber			= XmlUtility.ReadOptionalElement(xmlReader, tagEst_sw_host_control_number);
			HostTransactionID			= XmlUtility.ReadOptionalElement(xmlReader, tagEst_sw_host_transaction_id);
			// The flags are read as required booleans, matching the required writes.
			IsCommitted					= XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagEst_sw_is_committed);
			IsTotalLoss					= XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagEst_sw_is_total_loss);
			LogonCode					= XmlUtility.ReadOptionalElement(xmlReader, tagEst_sw_logon_code);
			LogonName					= XmlUtility.ReadOptionalElement(xmlReader, tagEst_sw_logon_name);
			RepairOrderID				= XmlUtility.ReadOptionalElement(xmlReader, tagEst_sw_repair_order_id);
			SoftwareVersion				= XmlUtility.ReadOptionalElement(xmlReader, tagEst_sw_software_version);
			SupplementNumber			= XmlUtility.ReadOptionalElement(xmlReader, tagEst_sw_supplement_number);
			TransactionType				= XmlUtility.ReadOptionalElement(xmlReader, tagEst_sw_transaction_type);
			TransmissionDate			= XmlUtility.ReadOptionalElementAsDateTime(xmlReader, tagEst_sw_transmission_datetime);
			// Amounts are read as nullable decimals, so an optional element can leave the property
			// null instead of zero.
			GrossAppearanceAllowanceAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagEst_sw_ttl_gross_appearance_allowance_amount);
			GrossBettermentAmount       = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagEst_sw_ttl_gross_betterment_amount);
			GrossCustomerResponsibilityAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagEst_sw_ttl_gross_customer_responsibility_amount);
			GrossDeductibleAmount       = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagEst_sw_ttl_gross_deductible_amount);
			GrossGstAmount              = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagEst_sw_ttl_gross_gst_amount);
			GrossRpdAmount              = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagEst_sw_ttl_gross_rpd_amount);
			GrossSupplementAmount       = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagEst_sw_ttl_gross_supplement_amount);
			GrossTaxAmount              = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagEst_sw_ttl_gross_tax_amount);
			GrossTotalAmount            = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagEst_sw_ttl_gross_total_amount);
			GrossTotalDiscountAmount    = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagEst_sw_ttl_gross_total_discount_amount);
			GrossUpdAmount              = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagEst_sw_ttl_gross_upd_amount);
			NetSupplementAmount         = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagEst_sw_ttl_net_supplement_amount);
			NetTotalAmount              = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagEst_sw_ttl_net_total_amount);
			PreviousNetAmount           = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagEst_sw_ttl_previous_net_amount);
			// The final assignment corresponds to the last element the writer emits.
			UniqueFileID				= XmlUtility.ReadOptionalElement(xmlReader, tagEst_sw_unique_file_id);
		}

		/// <summary>
		/// Counterpart of WriteEstimatingPlatformXml. It is called separately, so the caller keeps
		/// it in step with where the platform element was written.
		/// </summary>
		internal void ReadEstimatingPlatformXml(XmlReader xmlReader)
		{
			EstimatingPlatform			= XmlUtility.ReadOptionalElement(xmlReader, tagEstimatingPlatform);
		}
	}
}
