/*
 * Holds one lead-and-estimate search row and converts it to and from XML through the
 * XmlConvertableBase overrides. ReadXml fills every private field from child elements named by the
 * nested XmlTag constants, and WriteXml emits the same fields under the same tag names and in the
 * same sequence. Each field is either required or optional, and the same choice is made in both
 * directions. The choice follows the field's type: non-nullable value types such as the
 * identifiers, line count and gross total use the required helpers, and Nullable fields and most
 * strings use the optional ones. The properties are plain accessors with no checks, so values are
 * only constrained by what the XmlUtility helpers accept when reading or writing.
 */
namespace FENSALIX.Common.DomainObjects
{
	using System;
	using System.Linq;
	using System.Xml;

	using FENSALIX.Framework;
	using FENSALIX.Framework.Xml;

	/// <summary>
	/// LeadEstimateSearchResult.
	/// </summary>
	public class LeadEstimateSearchResult : XmlConvertableBase
	{
		
		/// <summary>
		/// XmlTag class
		/// </summary>
		private class XmlTag
		{
			/// <summary>
			/// Name of the wrapping element. Both the static XmlRoot and the instance XmlTagRoot
			/// return it, so callers can get the root name with or without an object.
			/// </summary>
			public const string Root = "leadEstimateSearchResult";
			/// <summary>
			/// Each constant from here down is used exactly twice, once in ReadXml and once in
			/// WriteXml. Changing one therefore changes the element name in both directions at
			/// once.
			/// </summary>
			public const string LeadID = "leadID";
			public const string RepairFacilityID = "repairFacilityID";
			public const string RepairFacilityName = "repairFacilityName";
			public const string EstimateID = "estimateID";
			public const string FilesetModifiedDateTime = "filesetModifiedDateTime";
			public const string ServiceWriterDisplayName = "serviceWriterDisplayName";
			public const string CompanyName = "companyName";
			public const string FirstName = "firstName";
			public const string LastName = "lastName";
			public const string Address = "address";
			public const string City = "city";
			public const string State = "state";
			/// <summary>
			/// The Zip tag pairs with the PostalCode property and the _postalCode field, so the
			/// property name does not match the element name.
			/// </summary>
			public const string Zip = "zip";
			/// <summary>
			/// The phone tags are short forms such as priPhoneNum. Take element names from these
			/// constants rather than from the property names.
			/// </summary>
			public const string PrimaryPhoneNumber = "priPhoneNum";
			public const string PrimaryPhoneExtension = "priPhoneExt";
			public const string PrimaryPhoneType = "priPhoneType";
			public const string SecondaryPhoneNumber = "secPhoneNum";
			public const string SecondaryPhoneExtension = "secPhoneExt";
			public const string SecondaryPhoneType = "secPhoneType";
			/// <summary>
			/// The insCo element carries the InsuranceCompanyName property.
			/// </summary>
			public const string InsuranceCompany = "insCo";
			public const string Deductible = "deductible";
			public const string ClaimNumber = "claimNum";
			/// <summary>
			/// CustomerVisitStage is written as "stage" and FileStatus as "status". Both are
			/// required elements, read by enum member name.
			/// </summary>
			public const string CustomerVisitStage = "stage";
			public const string FileStatus = "status";
			public const string VehicleVin = "vehVin";
			public const string VehicleYear = "vehYear";
			public const string VehicleMake = "vehMake";
			public const string VehicleModel = "vehModel";
			public const string VehicleLicenseNumber = "vehLicNum";
			public const string VehicleExteriorColor = "vehExtColor";
			public const string EstimateVersion = "estimateVersion";
			/// <summary>
			/// This element holds an integer count and is required in both directions.
			/// </summary>
			public const string EstimateLines = "estimateLines";
			public const string EstimateGrossTotalAmount = "estimateGrossTotalAmount";
			public const string EstimateCustomerPayAmount = "estimateCustomerPayAmount";
			public const string EstimateInsurancePayAmount = "estimateInsurancePayAmount";
			public const string EstimateTotalLaborHours = "estimateTotalLaborHours";
			/// <summary>
			/// This is the last element in both the read and write sequences.
			/// </summary>
			public const string EstimateSourceVendorCode = "estimateSourceVendorCode";
		}

		#region Instance Variables
		/// <summary>
		/// Backing fields listed in the order ReadXml fills them. The first five (lead ID, repair
		/// facility ID and name, estimate ID and fileset time) are all required elements.
		/// </summary>
		private long _leadID;
		private int _repairFacilityID;
		private string _repairFacilityName;
		private long _estimateID;
		/// <summary>
		/// Required DateTime. On a new instance it holds DateTime.MinValue until the setter or
		/// ReadXml assigns it, and WriteXml writes whatever it holds.
		/// </summary>
		private System.DateTime _filesetModifiedDateTime;
		private string _serviceWriterDisplayName;
		private string _companyName;
		private string _firstName;
		private string _lastName;
		private string _address;
		private string _city;
		private string _state;
		/// <summary>
		/// Read from and written to the zip element.
		/// </summary>
		private string _postalCode;
		private string _primaryPhoneNumber;
		private string _primaryPhoneExtension;
		/// <summary>
		/// Nullable, so a result without a primary phone type can hold no value. ReadXml fills it
		/// by parsing a ContactPhoneType member name.
		/// </summary>
		private Nullable<ContactPhoneType> _primaryPhoneType;
		private string _secondaryPhoneNumber;
		private string _secondaryPhoneExtension;
		/// <summary>
		/// Same handling as the primary phone type: optional, and read by enum name.
		/// </summary>
		private Nullable<ContactPhoneType> _secondaryPhoneType;
		private string _insuranceCompanyName;
		/// <summary>
		/// Optional in both directions. Contrast with _estimateGrossTotalAmount, which is required
		/// and non-nullable.
		/// </summary>
		private Nullable<decimal> _deductible;
		private string _claimNumber;
		/// <summary>
		/// Non-nullable enum. A new instance starts at the enum's zero value, and WriteXml always
		/// emits this as a required element even if no value was ever set.
		/// </summary>
		private CustomerVisitStage _customerVisitStage;
		/// <summary>
		/// Like _customerVisitStage, this is a required, non-nullable enum read by member name.
		/// </summary>
		private FileStatus _fileStatus;
		private string _vehicleVin;
		/// <summary>
		/// Nullable&lt;int&gt; because it is read with ReadOptionalElementAsInt32 and written with
		/// the optional writer.
		/// </summary>
		private Nullable<int> _vehicleYear;
		private string _vehicleMake;
		private string _vehicleModel;
		private string _vehicleLicenseNumber;
		private string _vehicleExteriorColor;
		/// <summary>
		/// Although it is a string, the estimate version is required in both ReadXml and WriteXml,
		/// unlike the other strings after the repair facility name.
		/// </summary>
		private string _estimateVersion;
		/// <summary>
		/// Integer count that defaults to 0 on a new instance. Both read and write treat it as
		/// required.
		/// </summary>
		private int _estimateLines;
		/// <summary>
		/// The only required amount among the estimate totals. The customer-pay, insurance-pay and
		/// labor-hours values that follow are all Nullable and optional.
		/// </summary>
		private decimal _estimateGrossTotalAmount;
		private Nullable<decimal> _estimateCustomerPayAmount;
		private Nullable<decimal> _estimateInsurancePayAmount;
		private Nullable<decimal> _estimateTotalLaborHours;
		/// <summary>
		/// Optional string, read and written last.
		/// </summary>
		private string _estimateSourceVendorCode;
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the LeadID.
		/// </summary>
		/// <value>LeadID - Int64.</value>
		public long LeadID
		{
			// Every property is a direct pass-through to its field with no validation, so a value
			// set here is exactly what WriteXml serializes.
			get { return _leadID; }
			set { _leadID = value; }
		}

		/// <summary>
		/// Gets or sets the RepairFacilityID.
		/// </summary>
		/// <value>RepairFacilityID - Int32.</value>
		public int RepairFacilityID
		{
			get { return _repairFacilityID; }
			set { _repairFacilityID = value; }
		}

		/// <summary>
		/// Gets or sets the RepairFacilityName.
		/// </summary>
		/// <value>RepairFacilityName - string.</value>
		public string RepairFacilityName
		{
			get { return _repairFacilityName; }
			set { _repairFacilityName = value; }
		}

		/// <summary>
		/// Gets or sets the EstimateID.
		/// </summary>
		/// <value>EstimateID - Int64.</value>
		public long EstimateID
		{
			get { return _estimateID; }
			set { _estimateID = value; }
		}

		/// <summary>
		/// Gets or sets the FilesetModifiedDateTime.
		/// </summary>
		/// <value>FilesetModifiedDateTime - DateTime.</value>
		public System.DateTime FilesetModifiedDateTime
		{
			get { return _filesetModifiedDateTime; }
			set { _filesetModifiedDateTime = value; }
		}

		/// <summary>
		/// Gets or sets the ServiceWriterDisplayName.
		/// </summary>
		/// <value>ServiceWriterDisplayName - string.</value>
		public string ServiceWriterDisplayName
		{
			get { return _serviceWriterDisplayName; }
			set { _serviceWriterDisplayName = value; }
		}
		
		/// <summary>
		/// Gets or sets the CompanyName.
		/// </summary>
		/// <value>CompanyName - string.</value>
		public string CompanyName
		{
			get { return _companyName; }
			set { _companyName = value; }
		}

		/// <summary>
		/// Gets or sets the FirstName.
		/// </summary>
		/// <value>FirstName - string.</value>
		public string FirstName
		{
			get { return _firstName; }
			set { _firstName = value; }
		}

		/// <summary>
		/// Gets or sets the LastName.
		/// </summary>
		/// <value>LastName - string.</value>
		public string LastName
		{
			get { return _lastName; }
			set { _lastName = value; }
		}

		/// <summary>
		/// Gets or sets the Address.
		/// </summary>
		/// <value>Address - string.</value>
		public string Address
		{
			get { return _address; }
			set { _address = value; }
		}

		/// <summary>
		/// Gets or sets the City.
		/// </summary>
		/// <value>City - string.</value>
		public string City
		{
			get { return _city; }
			set { _city = value; }
		}

		/// <summary>
		/// Gets or sets the State.
		/// </summary>
		/// <value>State - string.</value>
		public string State
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>
		/// Gets or sets the PostalCode.
		/// </summary>
		/// <value>PostalCode - string.</value>
		public string PostalCode
		{
			// Serialized under the zip tag, not a postalCode tag.
			get { return _postalCode; }
			set { _postalCode = value; }
		}

		/// <summary>
		/// Gets or sets the PrimaryPhoneNumber.
		/// </summary>
		/// <value>PrimaryPhoneNumber - string.</value>
		public string PrimaryPhoneNumber
		{
			get { return _primaryPhoneNumber; }
			set { _primaryPhoneNumber = value; }
		}

		/// <summary>
		/// Gets or sets the PrimaryPhoneExtension.
		/// </summary>
		/// <value>PrimaryPhoneExtension - string.</value>
		public string PrimaryPhoneExtension
		{
			get { return _primaryPhoneExtension; }
			set { _primaryPhoneExtension = value; }
		}

		/// <summary>
		/// Gets or sets the PrimaryPhoneType.
		/// </summary>
		/// <value>PrimaryPhoneType - ContactPhoneType.</value>
		public Nullable<ContactPhoneType> PrimaryPhoneType
		{
			// Null means no primary phone type. When ReadXml fills this, the value is parsed from
			// a ContactPhoneType member name.
			get { return _primaryPhoneType; }
			set { _primaryPhoneType = value; }
		}

		/// <summary>
		/// Gets or sets the SecondaryPhoneNumber.
		/// </summary>
		/// <value>SecondaryPhoneNumber - string.</value>
		public string SecondaryPhoneNumber
		{
			get { return _secondaryPhoneNumber; }
			set { _secondaryPhoneNumber = value; }
		}

		/// <summary>
		/// Gets or sets the SecondaryPhoneExtension.
		/// </summary>
		/// <value>SecondaryPhoneExtension - string.</value>
		public string SecondaryPhoneExtension
		{
			get { return _secondaryPhoneExtension; }
			set { _secondaryPhoneExtension = value; }
		}

		/// <summary>
		/// Gets or sets the SecondaryPhoneType.
		/// </summary>
		/// <value>SecondaryPhoneType - ContactPhoneType.</value>
		public Nullable<ContactPhoneType> SecondaryPhoneType
		{
			get { return _secondaryPhoneType; }
			set { _secondaryPhoneType = value; }
		}

		/// <summary>
		/// Gets or sets the InsuranceCompanyName.
		/// </summary>
		/// <value>InsuranceCompanyName - string.</value>
		public string InsuranceCompanyName
		{
			get { return _insuranceCompanyName; }
			set { _insuranceCompanyName = value; }
		}

		/// <summary>
		/// Gets or sets the Deductible.
		/// </summary>
		/// <value>Deductible - Decimal.</value>
		public Nullable<decimal> Deductible
		{
			// Null marks an absent deductible. Zero is a distinct, present value that WriteXml
			// passes to the optional writer like any other.
			get { return _deductible; }
			set { _deductible = value; }
		}

		/// <summary>
		/// Gets or sets the ClaimNumber.
		/// </summary>
		/// <value>ClaimNumber - string.</value>
		public string ClaimNumber
		{
			get { return _claimNumber; }
			set { _claimNumber = value; }
		}

		/// <summary>
		/// Gets or sets the CustomerVisitStage.
		/// </summary>
		/// <value>CustomerVisitStage - CustomerVisitStage.</value>
		public CustomerVisitStage CustomerVisitStage
		{
			// The setter accepts any value of the enum type, including integers cast to it. It is
			// written through the required writer.
			get { return _customerVisitStage; }
			set { _customerVisitStage = value; }
		}

		/// <summary>
		/// Gets or sets the FileStatus.
		/// </summary>
		/// <value>FileStatus - FileStatus.</value>
		public FileStatus FileStatus
		{
			get { return _fileStatus; }
			set { _fileStatus = value; }
		}

		/// <summary>
		/// Gets or sets the VehicleVin.
		/// </summary>
		/// <value>VehicleVin - string.</value>
		public string VehicleVin
		{
			get { return _vehicleVin; }
			set { _vehicleVin = value; }
		}

		/// <summary>
		/// Gets or sets the VehicleYear.
		/// </summary>
		/// <value>VehicleYear - int.</value>
		public Nullable<int> VehicleYear
		{
			// Null means no vehicle year was supplied. There is no range check on the number.
			get { return _vehicleYear; }
			set { _vehicleYear = value; }
		}

		/// <summary>
		/// Gets or sets the VehicleMake.
		/// </summary>
		/// <value>VehicleMake - string.</value>
		public string VehicleMake
		{
			get { return _vehicleMake; }
			set { _vehicleMake = value;}
		}

		/// <summary>
		/// Gets or sets the VehicleModel.
		/// </summary>
		/// <value>VehicleModel - string.</value>
		public string VehicleModel
		{
			get { return _vehicleModel; }
			set { _vehicleModel = value; }
		}

		/// <summary>
		/// Gets or sets the VehicleLicenseNumber.
		/// </summary>
		/// <value>VehicleLicenseNumber - string.</value>
		public string VehicleLicenseNumber
		{
			get { return _vehicleLicenseNumber; }
			set { _vehicleLicenseNumber = value; }
		}

		/// <summary>
		/// Gets or sets the VehicleExteriorColor.
		/// </summary>
		/// <value>VehicleExteriorColor - string.</value>
		public string VehicleExteriorColor
		{
			get { return _vehicleExteriorColor; }
			set { _vehicleExteriorColor = value; }
		}

		/// <summary>
		/// Gets or sets the EstimateVersion.
		/// </summary>
		/// <value>EstimateVersion - string.</value>
		public string EstimateVersion
		{
			get { return _estimateVersion; }
			set { _estimateVersion = value; }
		}

		/// <summary>
		/// Gets or sets the EstimateLines.
		/// </summary>
		/// <value>EstimateLines - int.</value>
		public int EstimateLines
		{
			// Not derived from any collection; it is whatever was read or set.
			get { return _estimateLines; }
			set { _estimateLines = value; }
		}

		/// <summary>
		/// Gets or sets the EstimateGrossTotalAmount.
		/// </summary>
		/// <value>EstimateGrossTotalAmount - decimal.</value>
		public decimal EstimateGrossTotalAmount
		{
			// Independent of the customer and insurance pay amounts. Nothing here computes or
			// checks it against them.
			get { return _estimateGrossTotalAmount; }
			set { _estimateGrossTotalAmount = value; }
		}

		/// <summary>
		/// Gets or sets the EstimateCustomerPayAmount.
		/// </summary>
		/// <value>EstimateCustomerPayAmount - decimal.</value>
		public Nullable<decimal> EstimateCustomerPayAmount
		{
			get { return _estimateCustomerPayAmount; }
			set { _estimateCustomerPayAmount = value; }
		}

		/// <summary>
		/// Gets or sets the EstimateInsurancePayAmount.
		/// </summary>
		/// <value>EstimateInsurancePayAmount - decimal.</value>
		public Nullable<decimal> EstimateInsurancePayAmount
		{
			get { return _estimateInsurancePayAmount; }
			set { _estimateInsurancePayAmount = value; }
		}

		/// <summary>
		/// Gets or sets the EstimateTotalLaborHours.
		/// </summary>
		/// <value>EstimateTotalLaborHours - decimal.</value>
		public Nullable<decimal> EstimateTotalLaborHours
		{
			get { return _estimateTotalLaborHours; }
			set { _estimateTotalLaborHours = value; }
		}

		/// <summary>
		/// Gets or sets the EstimateSourceVendorCode.
		/// </summary>
		/// <value>EstimateSourceVendorCode - string</value>
		public string EstimateSourceVendorCode
		{
			get { return _estimateSourceVendorCode; }
			set { _estimateSourceVendorCode = value; }
		}

		/// <summary>
		/// Gets the name of the XML root.
		/// </summary>
		/// <value>The XML root.</value>
		public static string XmlRoot
		{
			get
			{
				// Static, so code can find the root element name before an instance exists, for
				// example before creating one to read into.
				return XmlTag.Root;
			}
		}

		/// <summary>
		/// Gets the name of the XML tag root.
		/// </summary>
		/// <value>The name of the XML tag root.</value>
		public override string XmlTagRoot
		{
			get
			{
				// Returns the same constant as XmlRoot, so the static and instance root names
				// cannot drift apart.
				return XmlTag.Root;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// <param name="xmlReader">The xml reader.</param>
		/// Read Response Xml</summary>
		public override void ReadXml(XmlReader xmlReader)
		{
			// Each field is read in a fixed sequence that mirrors WriteXml. XmlReader is
			// forward-only, so keep these calls in the same order as the elements in the input.
			this._leadID = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.LeadID);
			this._repairFacilityID = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
			this._repairFacilityName = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairFacilityName);
			this._estimateID = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.EstimateID);
			// Required date read. It is the last required value before the block of optional
			// contact fields.
			this._filesetModifiedDateTime = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.FilesetModifiedDateTime);
			// Optional string elements start here. For every tag, the required/optional choice of
			// the read call matches the write call for that tag in WriteXml; keep them paired when
			// editing.
			this._serviceWriterDisplayName = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterDisplayName);
			this._companyName = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CompanyName);
			this._firstName = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.FirstName);
			this._lastName = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LastName);
			this._address = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Address);
			this._city = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.City);
			this._state = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.State);
			// The zip element fills _postalCode.
			this._postalCode = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Zip);
			this._primaryPhoneNumber = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.PrimaryPhoneNumber);
			this._primaryPhoneExtension = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.PrimaryPhoneExtension);
			// Parses the element text as a ContactPhoneType member name rather than a number, and
			// stores it in a nullable field.
			this._primaryPhoneType = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsEnumName<ContactPhoneType>(xmlReader, XmlTag.PrimaryPhoneType);
			this._secondaryPhoneNumber = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SecondaryPhoneNumber);
			this._secondaryPhoneExtension = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SecondaryPhoneExtension);
			this._secondaryPhoneType = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsEnumName<ContactPhoneType>(xmlReader, XmlTag.SecondaryPhoneType);
			this._insuranceCompanyName = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompany);
			// Optional decimal read into a Nullable field, so the deductible can be left without a
			// value.
			this._deductible = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.Deductible);
			this._claimNumber = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ClaimNumber);
			// Stage and status are the only required enum reads. Both parse by member name into
			// non-nullable fields.
			this._customerVisitStage = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsEnumName<CustomerVisitStage>(xmlReader, XmlTag.CustomerVisitStage);
			this._fileStatus = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsEnumName<FileStatus>(xmlReader, XmlTag.FileStatus);
			this._vehicleVin = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleVin);
			// Optional integer read; the Nullable<int> field can hold no value.
			this._vehicleYear = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.VehicleYear);
			this._vehicleMake = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMake);
			this._vehicleModel = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModel);
			this._vehicleLicenseNumber = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleLicenseNumber);
			this._vehicleExteriorColor = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleExteriorColor);
			// Required reads resume here for the estimate version, line count and gross total,
			// matching the required writes in WriteXml.
			this._estimateVersion = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElement(xmlReader, XmlTag.EstimateVersion);
			this._estimateLines = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.EstimateLines);
			this._estimateGrossTotalAmount = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.EstimateGrossTotalAmount);
			// The last three amounts are optional decimals, so each of these fields can stay
			// without a value independently.
			this._estimateCustomerPayAmount = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateCustomerPayAmount);
			this._estimateInsurancePayAmount = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateInsurancePayAmount);
			this._estimateTotalLaborHours = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateTotalLaborHours);
			this._estimateSourceVendorCode = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.EstimateSourceVendorCode);
		}

		/// <summary>
		/// Write Response XML.
		/// </summary>
		/// <param name="xmlWriter">The xml writer.</param>
		public override void WriteXml(XmlWriter xmlWriter)
		{
			// Writes the same tags in the same order that ReadXml reads them. Adding a field means
			// adding a tag constant, a read call and a write call at matching positions.
			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LeadID, this._leadID);
			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, this._repairFacilityID);
			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityName, this._repairFacilityName);
			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EstimateID, this._estimateID);
			// The date goes through the required writer, so it is always emitted, even when it
			// still holds DateTime.MinValue.
			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FilesetModifiedDateTime, this._filesetModifiedDateTime);
			// The optional writer is used for every string that ReadXml reads as optional.
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterDisplayName, this._serviceWriterDisplayName);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CompanyName, this._companyName);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FirstName, this._firstName);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LastName, this._lastName);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Address, this._address);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.City, this._city);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.State, this._state);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Zip, this._postalCode);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PrimaryPhoneNumber, this._primaryPhoneNumber);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PrimaryPhoneExtension, this._primaryPhoneExtension);
			// A nullable enum is passed to the optional writer, matching the optional enum-name
			// read of the same tag.
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PrimaryPhoneType, this._primaryPhoneType);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SecondaryPhoneNumber, this._secondaryPhoneNumber);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SecondaryPhoneExtension, this._secondaryPhoneExtension);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SecondaryPhoneType, this._secondaryPhoneType);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceCompany, this._insuranceCompanyName);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Deductible, this._deductible);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClaimNumber, this._claimNumber);
			// Both enums go to the required writer, so a stage and status element are always
			// emitted, even at the enum's zero value.
			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerVisitStage, this._customerVisitStage);
			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FileStatus, this._fileStatus);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleVin, this._vehicleVin);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, this._vehicleYear);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMake, this._vehicleMake);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModel, this._vehicleModel);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleLicenseNumber, this._vehicleLicenseNumber);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleExteriorColor, this._vehicleExteriorColor);
			// A required string write, paired with the required read of the estimate version.
			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EstimateVersion, this._estimateVersion);
			// The integer count and the gross total use the required writer, so they are emitted
			// even when they hold 0.
			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EstimateLines, this._estimateLines);
			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EstimateGrossTotalAmount, this._estimateGrossTotalAmount);
			// The optional writer receives these Nullable decimals, in the same order as the
			// optional reads.
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateCustomerPayAmount, this._estimateCustomerPayAmount);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateInsurancePayAmount, this._estimateInsurancePayAmount);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateTotalLaborHours, this._estimateTotalLaborHours);
			// The final element, matching the last read in ReadXml.
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateSourceVendorCode, this._estimateSourceVendorCode);
		}
		#endregion
	}
}
