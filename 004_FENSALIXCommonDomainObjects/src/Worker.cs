using System;
using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// A worker.
	/// </summary>
	public class Worker : XmlVersionConvertableBase
	{
		#region -- member variables -----

		/// <summary>
		/// The id
		/// </summary>
		private int? _workerID;
		/// <summary>
		/// The payroll location id
		/// </summary>
		private int? _payrollRepairFacilityID;
		/// <summary>
		/// The alternate search name
		/// </summary>
		private string _displayName;
		/// <summary>
		/// IsActive
		/// </summary>
		private bool _isActive;
		/// <summary>
		/// Whether the employee can be assigned to a repair order
		/// </summary>
		private bool _isAssignable;
		/// <summary>
		/// Whether the worker is abel to do unassigned work
		/// </summary>
		private bool _isAbleToDoUnassignedWork;
		/// <summary>
		/// Whether the user is able to work on multiple repair orders
		/// </summary>
		private bool _isAbleToDoMultipleRepairOrders;
		/// <summary>
		/// IsServiceWriter
		/// </summary>
		private bool _isServiceWriter;
		/// <summary>
		/// Email
		/// </summary>
		private string _email;
		/// <summary>
		/// EmployeeNumber
		/// </summary>
		private string _employeeNumber;
		/// <summary>
		/// TaxPayerNumber
		/// </summary>
		private string _taxPayerNumber;
		/// <summary>
		/// EstimatorLicenseNumber
		/// </summary>
		private string _estimatorLicenseNumber;
		/// <summary>
		/// DriversLicenseNumber
		/// </summary>
		private string _driversLicenseNumber;
		/// <summary>
		/// DriversLicenseState
		/// </summary>
		private string _driversLicenseState;
		/// <summary>
		/// Gender
		/// </summary>
		private char? _gender;
		/// <summary>
		/// BirthDate
		/// </summary>
		private DateTime? _birthDate;
		/// <summary>
		/// HireDate
		/// </summary>
		private DateTime? _hireDate;
		/// <summary>
		/// TerminationDate
		/// </summary>
		private DateTime? _terminationDate;
		/// <summary>
		/// JobTitle
		/// </summary>
		private string _jobTitle;
		/// <summary>
		/// EmergencyContactName
		/// </summary>
		private string _emergencyContactName;
		/// <summary>
		/// EmergencyContactRelationship
		/// </summary>
		private ContactRelationship? _emergencyContactRelationship;
		/// <summary>
		/// The wage pay type
		/// </summary>
		private WagePayType _wagePayType;
		/// <summary>
		/// SalaryPerPayPeriod
		/// </summary>
		private decimal? _salaryPerPayPeriodAmount;
		/// <summary>
		/// HourlyRate
		/// </summary>
		private decimal? _hourlyRateAmount;
		/// <summary>
		/// Guarantee
		/// </summary>
		private decimal? _guaranteeAmount;
		/// <summary>
		/// CreatedDateTime
		/// </summary>
		private DateTime _createdDateTime;
		/// <summary>
		/// The TimecardCode
		/// </summary>
		private string _timecardCode;
		/// <summary>
		/// The repair facility ids
		/// </summary>
		private List<int> _repairFacilityIDs = new List<int>();
		/// <summary>
		/// The teams
		/// </summary>
		private List<Team> _teams = new List<Team>();
		/// <summary>
		/// The direct pay entries
		/// </summary>
		private List<DirectPayEntry> _directPayEntries = new List<DirectPayEntry>();

		#endregion

		#region -- public properties -----


		/// <summary>
		/// The worker ID
		/// </summary>
		public int? ID
		{
			get { return _workerID; }
			set { _workerID = value; }
		}
		/// <summary>
		/// The payroll location id
		/// </summary>
		public int? PayrollRepairFacilityID
		{
			get { return _payrollRepairFacilityID; }
			set { _payrollRepairFacilityID = value; }
		}
		/// <summary>
		/// The alternate search name
		/// </summary>
		public string DisplayName
		{
			get { return _displayName; }
			set
			{
				string trimmed = StringUtility.GetTrimmedString(value);
				// The length check runs on the trimmed value. Leading and trailing spaces do not
				// count toward the 50-character limit, and a longer value makes the setter fail
				// instead of being cut short.
				Asserter.AssertIsValidString("DisplayName", trimmed, 0, 50, true);
				_displayName = trimmed;
			}
		}
		/// <summary>
		/// IsActive
		/// </summary>
		public bool IsActive
		{
			get { return _isActive; }
			set { _isActive = value; }
		}
		/// <summary>
		/// Whether the employee can be assigned to a repair order
		/// </summary>
		public bool IsAssignable
		{
			get { return _isAssignable; }
			set { _isAssignable = value; }
		}
		/// <summary>
		/// Whether the worker is abel to do unassigned work
		/// </summary>
		public bool IsAbleToDoUnassignedWork
		{
			get { return _isAbleToDoUnassignedWork; }
			set { _isAbleToDoUnassignedWork = value; }
		}
		/// <summary>
		/// Whether the user is able to work on multiple repair orders
		/// </summary>
		public bool IsAbleToDoMultipleRepairOrders
		{
			get { return _isAbleToDoMultipleRepairOrders; }
			set { _isAbleToDoMultipleRepairOrders = value; }
		}
		/// <summary>
		/// IsServiceWriter
		/// </summary>
		public bool IsServiceWriter
		{
			get { return _isServiceWriter; }
			set { _isServiceWriter = value; }
		}
		/// <summary>
		/// Email
		/// </summary>
		public string Email
		{
			get { return _email; }
			set
			{
				string trimmed = StringUtility.GetTrimmedString(value);
				// Email and EmployeeNumber allow up to 80 characters after trimming.
				Asserter.AssertIsValidString("Email", trimmed, 0, 80, true);
				_email = trimmed;
			}
		}
		/// <summary>
		/// EmployeeNumber
		/// </summary>
		public string EmployeeNumber
		{
			get { return _employeeNumber; }
			set
			{
				string trimmed = StringUtility.GetTrimmedString(value);
				Asserter.AssertIsValidString("EmployeeNumber", trimmed, 0, 80, true);
				_employeeNumber = trimmed;
			}
		}
		/// <summary>
		/// TaxPayerNumber
		/// </summary>
		public string TaxPayerNumber
		{
			get { return _taxPayerNumber; }
			set
			{
				if (value == null)
					_taxPayerNumber = null;
				else
				{
					// Every hyphen is removed before the value is stored, for example "
					// 123-45-6789 " becomes "123456789". Input that is blank or only hyphens is
					// stored as null, so the value is never an empty string.
					_taxPayerNumber = value.Replace("-", "").Trim();
					if (_taxPayerNumber == string.Empty)
						_taxPayerNumber = null;
				}
			}
		}
		/// <summary>
		/// DriversLicenseNumber
		/// </summary>
		public string DriversLicenseNumber
		{
			get { return _driversLicenseNumber; }
			set
			{
				string trimmed = StringUtility.GetTrimmedString(value);
				Asserter.AssertIsValidString("DriversLicenseNumber", trimmed, 0, 50, true);
				_driversLicenseNumber = trimmed;
			}
		}
		/// <summary>
		/// DriversLicenseState
		/// </summary>
		public string DriversLicenseState
		{
			get { return _driversLicenseState; }
			// Unlike the other text fields, this one is stored exactly as given, with no trimming
			// or length check.
			set { _driversLicenseState = value; }
		}
		/// <summary>
		/// EstimatorLicenseNumber
		/// </summary>
		public string EstimatorLicenseNumber
		{
			get { return _estimatorLicenseNumber; }
			set
			{
				string trimmed = StringUtility.GetTrimmedString(value);
				// The estimator licence allows only 15 characters after trimming, a much shorter
				// limit than the other text fields.
				Asserter.AssertIsValidString("EstimatorLicenseNumber", trimmed, 0, 15, true);
				_estimatorLicenseNumber = trimmed;
			}
		}
		/// <summary>
		/// Gender
		/// </summary>
		public char? Gender
		{
			get { return _gender; }
			set { _gender = value; }
		}
		/// <summary>
		/// BirthDate
		/// </summary>
		public DateTime? BirthDate
		{
			get { return _birthDate; }
			set { _birthDate = value; }
		}
		/// <summary>
		/// HireDate
		/// </summary>
		public DateTime? HireDate
		{
			get { return _hireDate; }
			set { _hireDate = value; }
		}
		/// <summary>
		/// TerminationDate
		/// </summary>
		public DateTime? TerminationDate
		{
			get { return _terminationDate; }
			set { _terminationDate = value; }
		}
		/// <summary>
		/// JobTitle
		/// </summary>
		public string JobTitle
		{
			get { return _jobTitle; }
			set
			{
				string trimmed = StringUtility.GetTrimmedString(value);
				Asserter.AssertIsValidString("JobTitle", trimmed, 0, 100, true);
				_jobTitle = trimmed;
			}
		}
		/// <summary>
		/// EmergencyContactName
		/// </summary>
		public string EmergencyContactName
		{
			get { return _emergencyContactName; }
			set
			{
				string trimmed = StringUtility.GetTrimmedString(value);
				Asserter.AssertIsValidString("EmergencyContactName", trimmed, 0, 50, true);
				_emergencyContactName = trimmed;
			}
		}
		/// <summary>
		/// EmergencyContactRelationship
		/// </summary>
		public ContactRelationship? EmergencyContactRelationship
		{
			get { return _emergencyContactRelationship; }
			set { _emergencyContactRelationship = value; }
		}
		/// <summary>
		/// The wage pay type
		/// </summary>
		public WagePayType WagePayType
		{
			get { return _wagePayType; }
			set { _wagePayType = value; }
		}
		/// <summary>
		/// SalaryPerPayPeriod
		/// </summary>
		public decimal? SalaryPerPayPeriodAmount
		{
			get { return _salaryPerPayPeriodAmount; }
			set
			{
				_salaryPerPayPeriodAmount = value;
				if (_salaryPerPayPeriodAmount.HasValue)
				{
					// The amount is rounded to cents with halves going away from zero: 12.345
					// becomes 12.35 and -12.345 becomes -12.35. Multiplying by 1.00m gives the
					// result a scale of at least two decimals, so 12 is stored as 12.00. Null
					// stays null.
					_salaryPerPayPeriodAmount =
						Decimal.Round(value.Value * 1.00m, 2, MidpointRounding.AwayFromZero);
				}
			}
		}
		/// <summary>
		/// HourlyRate
		/// </summary>
		public decimal? HourlyRateAmount
		{
			get { return _hourlyRateAmount; }
			set
			{
				_hourlyRateAmount = value;
				if (_hourlyRateAmount.HasValue)
				{
					// This uses the same cent rounding as the salary, so 18.005 becomes 18.01.
					_hourlyRateAmount =
						Decimal.Round(value.Value * 1.00m, 2, MidpointRounding.AwayFromZero);
				}
			}
		}
		/// <summary>
		/// Guarantee
		/// </summary>
		public decimal? GuaranteeAmount
		{
			get { return _guaranteeAmount; }
			set
			{
				_guaranteeAmount = value;
				if (_guaranteeAmount.HasValue)
				{
					// This uses the same cent rounding as the salary, so 0.125 becomes 0.13.
					_guaranteeAmount =
						Decimal.Round(value.Value * 1.00m, 2, MidpointRounding.AwayFromZero);
				}
			}
		}
		/// <summary>
		/// CreatedDateTime
		/// </summary>
		public DateTime CreatedDateTime
		{
			get { return _createdDateTime; }
			set { _createdDateTime = value; }
		}
		/// <summary>
		/// TimecardCode
		/// </summary>
		public string TimecardCode
		{
			get { return _timecardCode; }
			set { _timecardCode = value; }
		}
		/// <summary>
		/// A list of RepairFacilityIDs
		/// </summary>
		public List<int> RepairFacilityIDs
		{
			get { return _repairFacilityIDs; }
			// The setter stores the caller's list itself rather than a copy, and it accepts null.
			// With null, WriteXml fails when it loops over the IDs, and ReadXml fails when it
			// calls Clear.
			set { _repairFacilityIDs = value; }
		}

		/// <summary>
		/// A list of Team objects
		/// </summary>
		public List<Team> Teams
		{
			get { return _teams; }
			set { _teams = value; }
		}

		/// <summary>
		/// A list of DirectPayEntry objects
		/// </summary>
		public List<DirectPayEntry> DirectPayEntries
		{
			get { return _directPayEntries; }
			set { _directPayEntries = value; }
		}

		/// <summary>
		/// The worker name
		/// </summary>
		public readonly ContactName Name = new ContactName();
		/// <summary>
		/// The phone numbers
		/// </summary>
		public readonly List<ContactPhone> PhoneNumbers = new List<ContactPhone>();
		/// <summary>
		/// The address
		/// </summary>
		public readonly ContactAddress Address = new ContactAddress();
		/// <summary>
		/// The emergency phone numbers
		/// </summary>
		public readonly List<ContactPhone> EmergencyPhoneNumbers = new List<ContactPhone>();
		/// <summary>
		/// The user
		/// </summary>
		public readonly AppUser AppUser = new AppUser();

		#endregion

		/// <summary>
		/// Default constructor.
		/// </summary>
		public Worker()
		{
		}

		#region -- XmlVersionConvertableBase Members ----

		/// <summary>
		/// The xml root tag.
		/// </summary>
		public static string XmlRootTag
		{
			// This static copy lets callers get the root tag name without creating a Worker.
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// The xml root tag.
		/// </summary>
		public override string XmlTagRoot
		{
			get { return XmlRootTag; }
		}
		/// <summary>
		/// Reads xml
		/// </summary>
		/// <param name="xmlReader">The XmlReader</param>
		/// <param name="versionNumber">The version number</param>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// Elements are read in the order they appear in the stream, so this sequence must
			// match WriteXml exactly. The ID is optional because it is null until the worker has
			// been saved.
			ID = xmlReader.ReadOptionalElementAsInt32(XmlTag.ID);

			PayrollRepairFacilityID = xmlReader.ReadOptionalElementAsInt32(XmlTag.PayrollRepairFacilityID);
			// Text read here goes through the property setters, so trimming and the length limits
			// also apply to incoming XML. A value that is too long makes the read fail.
			DisplayName = xmlReader.ReadOptionalElement(XmlTag.DisplayName);
			IsActive = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsActive);
			IsAssignable = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsAssignable);
			IsAbleToDoUnassignedWork = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsAbleToDoUnassignedWork);
			IsAbleToDoMultipleRepairOrders = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsAbleToDoMultipleRepairOrders);
			IsServiceWriter = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsServiceWriter);
			Email = xmlReader.ReadOptionalElement(XmlTag.Email);
			EmployeeNumber = xmlReader.ReadOptionalElement(XmlTag.EmployeeNumber);
			TaxPayerNumber = xmlReader.ReadOptionalElement(XmlTag.TaxPayerNumber);
			EstimatorLicenseNumber = xmlReader.ReadOptionalElement(XmlTag.EstimatorLicenseNumber);
			DriversLicenseNumber = xmlReader.ReadOptionalElement(XmlTag.DriversLicenseNumber);
			DriversLicenseState = xmlReader.ReadOptionalElement(XmlTag.DriversLicenseState);
			Gender = xmlReader.ReadOptionalElementAsChar(XmlTag.Gender);
			BirthDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.BirthDate);
			HireDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.HireDate);
			TerminationDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.TerminationDate);
			JobTitle = xmlReader.ReadOptionalElement(XmlTag.JobTitle);
			EmergencyContactName = xmlReader.ReadOptionalElement(XmlTag.EmergencyContactName);
			EmergencyContactRelationship = xmlReader.ReadOptionalElementAsEnumName<ContactRelationship>(XmlTag.EmergencyContactRelationship);
			WagePayType = xmlReader.ReadRequiredElementAsEnumName<WagePayType>(XmlTag.WagePayType);
			SalaryPerPayPeriodAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.SalaryPerPayPeriodAmount);
			HourlyRateAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.HourlyRateAmount);
			GuaranteeAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.GuaranteeAmount);
			CreatedDateTime = xmlReader.ReadRequiredElementAsDateTime(XmlTag.CreatedDateTime);
			// This assigns the field directly, so it skips the TimecardCode property. Because that
			// setter also stores the value unchanged, the result is the same.
			_timecardCode = xmlReader.ReadOptionalElement(XmlTag.TimecardCode);
			Name.ReadXml(xmlReader);
			xmlReader.ReadFullXml(PhoneNumbers, XmlTag.PhoneNumbers);
			Address.ReadXml(xmlReader);
			xmlReader.ReadFullXml(EmergencyPhoneNumbers, XmlTag.EmergencyPhoneNumbers);
			AppUser.ReadFullXml(xmlReader);
			// Existing IDs are cleared first so that reading XML into an object that already has
			// data does not end up with duplicate entries.
			RepairFacilityIDs.Clear();
			// WriteXml always writes the locationIDs element, even when the list is empty, and an
			// empty list may arrive as a self-closing element. In that case Read steps past it and
			// nothing is added.
			if (xmlReader.IsEmptyElement == true)
				xmlReader.Read();
			else
			{
				xmlReader.ReadStartElement(XmlTag.RepairFacilityIDs);
				// The loop reads id children until it reaches the locationIDs end tag. Any child
				// element with another name makes the required read fail.
				while (xmlReader.Name != XmlTag.RepairFacilityIDs)
				{
					RepairFacilityIDs.Add(xmlReader.ReadRequiredElementAsInt32(XmlTag.RepairFacilityID));
				}
				xmlReader.ReadEndElement();
			}
			xmlReader.ReadFullXml(Teams, XmlTag.Teams);
			// Direct pay entries are the only part that receives the version number, so their
			// layout may differ between versions.
			xmlReader.ReadFullVersionXml(versionNumber, DirectPayEntries, XmlTag.DirectPayEntries);
		}

		/// <summary>
		/// Writes xml.
		/// </summary>
		/// <param name="xmlWriter">The XmlWriter</param>
		/// <param name="versionNumber">The version number</param>
		public override void WriteXml(
			XmlWriter xmlWriter, int versionNumber)
		{
			// This mirrors ReadXml step for step. Optional values that are null are left for
			// WriteOptionalElement to handle.
			xmlWriter.WriteOptionalElement(XmlTag.ID, ID);

			xmlWriter.WriteOptionalElement(XmlTag.PayrollRepairFacilityID, PayrollRepairFacilityID);
			xmlWriter.WriteOptionalElement(XmlTag.DisplayName, DisplayName);
			xmlWriter.WriteRequiredElement(XmlTag.IsActive, IsActive);
			xmlWriter.WriteRequiredElement(XmlTag.IsAssignable, IsAssignable);
			xmlWriter.WriteRequiredElement(XmlTag.IsAbleToDoUnassignedWork, IsAbleToDoUnassignedWork);
			xmlWriter.WriteRequiredElement(XmlTag.IsAbleToDoMultipleRepairOrders, IsAbleToDoMultipleRepairOrders);
			xmlWriter.WriteRequiredElement(XmlTag.IsServiceWriter, IsServiceWriter);
			xmlWriter.WriteOptionalElement(XmlTag.Email, Email);
			xmlWriter.WriteOptionalElement(XmlTag.EmployeeNumber, EmployeeNumber);
			xmlWriter.WriteOptionalElement(XmlTag.TaxPayerNumber, TaxPayerNumber);
			xmlWriter.WriteOptionalElement(XmlTag.EstimatorLicenseNumber, EstimatorLicenseNumber);
			xmlWriter.WriteOptionalElement(XmlTag.DriversLicenseNumber, DriversLicenseNumber);
			xmlWriter.WriteOptionalElement(XmlTag.DriversLicenseState, DriversLicenseState);
			xmlWriter.WriteOptionalElement(XmlTag.Gender, Gender);
			xmlWriter.WriteOptionalElement(XmlTag.BirthDate, BirthDate);
			xmlWriter.WriteOptionalElement(XmlTag.HireDate, HireDate);
			xmlWriter.WriteOptionalElement(XmlTag.TerminationDate, TerminationDate);
			xmlWriter.WriteOptionalElement(XmlTag.JobTitle, JobTitle);
			xmlWriter.WriteOptionalElement(XmlTag.EmergencyContactName, EmergencyContactName);
			xmlWriter.WriteOptionalElement(XmlTag.EmergencyContactRelationship, EmergencyContactRelationship);
			xmlWriter.WriteRequiredElement(XmlTag.WagePayType, WagePayType);
			xmlWriter.WriteOptionalElement(XmlTag.SalaryPerPayPeriodAmount, SalaryPerPayPeriodAmount);
			xmlWriter.WriteOptionalElement(XmlTag.HourlyRateAmount, HourlyRateAmount);
			xmlWriter.WriteOptionalElement(XmlTag.GuaranteeAmount, GuaranteeAmount);
			xmlWriter.WriteRequiredElement(XmlTag.CreatedDateTime, CreatedDateTime);
			xmlWriter.WriteOptionalElement(XmlTag.TimecardCode, _timecardCode);
			Name.WriteXml(xmlWriter);
			xmlWriter.WriteFullXml(PhoneNumbers, XmlTag.PhoneNumbers);
			Address.WriteXml(xmlWriter);
			xmlWriter.WriteFullXml(EmergencyPhoneNumbers, XmlTag.EmergencyPhoneNumbers);
			AppUser.WriteFullXml(xmlWriter);
			// The container element is written even when there are no IDs; ReadXml handles that as
			// an empty element.
			xmlWriter.WriteStartElement(XmlTag.RepairFacilityIDs);
			foreach (int locationID in _repairFacilityIDs)
			{
				xmlWriter.WriteRequiredElement(XmlTag.RepairFacilityID, locationID);
			}
			xmlWriter.WriteEndElement();
			xmlWriter.WriteFullXml(Teams, XmlTag.Teams);
			xmlWriter.WriteFullVersionXml(versionNumber, DirectPayEntries, XmlTag.DirectPayEntries);
		}

		#endregion

		/// <summary>
		/// The xml tag constant strings.
		/// </summary>
		private static class XmlTag
		{
			// the base tag
			public const string Root = "worker";
			// the tag names
			public const string ID = "id";
			public const string PayrollRepairFacilityID = "payrollRepairFacilityID";
			public const string DisplayName = "displayName";
			public const string IsActive = "isActive";
			public const string IsAssignable = "isAssignable";
			public const string IsAbleToDoUnassignedWork = "isAbleToDoUnassignedWork";
			public const string IsAbleToDoMultipleRepairOrders = "isAbleToDoMultipleRepairOrders";
			public const string IsServiceWriter = "isServiceWriter";
			public const string Email = "email";
			public const string EmployeeNumber = "employeeNumber";
			public const string TaxPayerNumber = "taxPayerNumber";
			public const string EstimatorLicenseNumber = "estimatorLicenseNumber";
			public const string DriversLicenseNumber = "driversLicenseNumber";
			public const string DriversLicenseState = "driversLicenseState";
			public const string Gender = "gender";
			public const string BirthDate = "birthDate";
			public const string HireDate = "hireDate";
			public const string TerminationDate = "terminationDate";
			public const string JobTitle = "jobTitle";
			public const string EmergencyContactName = "emergencyContactName";
			public const string EmergencyContactRelationship = "emergencyContactRelationship";
			public const string WagePayType = "wagePayType";
			public const string SalaryPerPayPeriodAmount = "salaryPerPayPeriodAmount";
			public const string HourlyRateAmount = "hourlyRateAmount";
			public const string GuaranteeAmount = "guaranteeAmount";
			public const string CreatedDateTime = "createdDateTime";
			public const string TimecardCode = "timecardCode";
			/// <summary>
			/// The element name "locationIDs" does not match the property name RepairFacilityIDs.
			/// It is part of the serialized format, so it must stay as it is.
			/// </summary>
			public const string RepairFacilityIDs = "locationIDs";
			/// <summary>
			/// Each facility ID is written as a child named "id", the same name as the worker's own
			/// ID tag. It cannot be confused with that tag because it only appears inside
			/// locationIDs.
			/// </summary>
			public const string RepairFacilityID = "id";
			public const string Teams = "teams";
			public const string DirectPayEntries = "directPayEntries";
			public const string PhoneNumbers = "phoneNumbers";
			public const string EmergencyPhoneNumbers = "emergencyPhoneNumbers";
		}
	}
}
