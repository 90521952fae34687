using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace FENSALIX.Common.DomainObjects {
	/// <summary>
	/// One fixed-length export record. Each public property's AssignmentInterfaceField attribute
	/// gives its width and required flag. Category sets its group in the editor grid, and
	/// Browsable(false) hides it there. SetDefaults fills every property that carries a
	/// DefaultValue attribute.
	/// </summary>
	public class AssignmentInterface {
		/// <summary>
		/// Backing field for DateOfLoss, so that the setter can repair years below 1900 before
		/// storing them.
		/// </summary>
		private DateTime? _dateOfLoss;

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Policy")]
		[AssignmentInterfaceField(6, false, true)]
		public decimal? DeductibleReductionAmount { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Claim")]
		[AssignmentInterfaceField(5, true)]
		[DefaultValue("ACO2")]
		public string BranchCode { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(7, false)]
		public string InternalAssignedByCode { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(7, false)]
		public string InternalAssignedToCode { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Claim")]
		[AssignmentInterfaceField(7, false)]
		public string AdjusterCode { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Claim")]
		[DefaultValue("1022091111-01")]
		[AssignmentInterfaceField(25, true)]
		public string ClaimReferenceNumber { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Policy")]
		[AssignmentInterfaceField(25, false)]
		public string PolicyNumber { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(6, false, true)]
		[Browsable(false)]
		public string Unused1 { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(7, false)]
		[DefaultValue("C")]
		[Category("Loss")]
		public string TypeOfLossCode { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(15, false)]
		public string ReferenceFileName { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Loss")]
		[DefaultValue("Today")]
		[AssignmentInterfaceField(4, false)]
		public TimeSpan? TimeOfLoss { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(1, false)]
		[ReadOnly(true)]
		public bool? InsuredIsVehicleOwner { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(6, false)]
		[Category("Policy")]
		public decimal? DeductibleAmount { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Browsable(false)]
		[AssignmentInterfaceField(159, false)]
		public string Unused2 { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Vehicle")]
		[AssignmentInterfaceField(17, false)]
		public string VehicleVinNumber { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Browsable(false)]
		[AssignmentInterfaceField(2, false, true)]
		public string Unused3 { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(4, false)]
		[Category("Vehicle")]
		public string VehicleMake { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(50, false)]
		[Category("Vehicle")]
		public string VehicleModel { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(8, false)]
		[Category("Vehicle")]
		public string VehicleBodyStyle { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Vehicle")]
		[AssignmentInterfaceField(10, false)]
		public string VehicleColor { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Browsable(false)]
		[AssignmentInterfaceField(4, false)]
		public string Unused4 { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Vehicle")]
		[AssignmentInterfaceField(8, false)]
		public int? VehicleMileage { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Vehicle")]
		[AssignmentInterfaceField(8, false)]
		public string VehicleLicensePlateNumber { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Vehicle")]
		[AssignmentInterfaceField(2, false)]
		public string VehicleStateOfLicense { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Vehicle Damage")]
		[AssignmentInterfaceField(2, false)]
		public PointOfImpact? PrimaryImpactArea { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Vehicle Damage")]
		[AssignmentInterfaceField(2, false)]
		public PointOfImpact? SecondaryImpactArea { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[DefaultValue("N")]
		[Category("Assignment")]
		[AssignmentInterfaceField(1, true)]
		public string DriveInFieldOtherIndicator { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Vehicle Damage")]
		[AssignmentInterfaceField(1, false)]
		public bool? DrivableIndicator { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(40, false)]
		[Category("Vehicle Location")]
		public string VehicleLocationAddress1 { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Vehicle Location")]
		[AssignmentInterfaceField(20, false)]
		public string VehicleLocationCity { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(2, false)]
		[Category("Vehicle Location")]
		public string VehicleLocationState { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Vehicle Location")]
		[AssignmentInterfaceField(5, false)]
		public string VehicleLocationZip { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Vehicle Location")]
		[AssignmentInterfaceField(4, false)]
		public string VehicleLocationZipExtension { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(10, false)]
		[Category("Vehicle Location")]
		public string VehicleLocationPhone { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(4, false)]
		[Category("Vehicle Location")]
		public string VehicleLocationPhoneExtension { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(66, false)]
		[Category("Assignment")]
		public string InstructionsToEstimator1 { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(66, false)]
		[Category("Assignment")]
		public string InstructionsToEstimator2 { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(66, false)]
		[Category("Assignment")]
		public string InstructionsToEstimator3 { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Assignment")]
		[AssignmentInterfaceField(66, false)]
		public string InstructionsToEstimator4 { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Browsable(false)]
		[AssignmentInterfaceField(6, false, true)]
		public string Unused5 { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[DefaultValue("Today")]
		[AssignmentInterfaceField(4, false)]
		[Category("Assignment")]
		public TimeSpan? AppointmentTime { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(6, false, true)]
		[Browsable(false)]
		public string Unused6 { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[ReadOnly(true)]
		[AssignmentInterfaceField(2, true)]
		[DefaultValue("AF")]
		public string FENSALIXLayoutVersionNumber { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(2, false, true)]
		[Category("Policy")]
		public bool? ReplacementCostOptionIndicator { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(6, false)]
		public string FromOfficeID { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Assignment")]
		[DefaultValue("E")]
		[AssignmentInterfaceField(1, true)]
		public string AssignmentType { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(7, false)]
		[Category("Assignment")]
		public string ExternalAssignedToLocation { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(7, false)]
		[Category("Assignment")]
		public string ExternalAssignedToPersonCode { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(2, false)]
		public string SpecialNoticeNumber { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[DefaultValue("C")]
		[Category("Loss")]
		[AssignmentInterfaceField(1, false)]
		public string FENSALIXStandardTypeOfLossCode { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(4, false)]
		[Category("Claim")]
		public string ClaimUnit { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Assignment")]
		[AssignmentInterfaceField(15, false)]
		public string ExternalLocationAlias { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(26, false)]
		[Category("Assignment")]
		public string AssignedByName { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(26, false)]
		[Category("Claim")]
		public string AdjusterName { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Vehicle Damage")]
		[AssignmentInterfaceField(65, false)]
		public string ImpactNotes { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(3, false)]
		[Category("Policy")]
		public string PolicyNumberExtension { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(1, false)]
		[Category("Vehicle Damage")]
		public bool? TotalLossFlag { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(1, false)]
		public bool? RentalFlag { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(40, false)]
		[Category("Vehicle Location")]
		public string VehicleLocationAddress2 { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Assignment")]
		[AssignmentInterfaceField(5, false)]
		public string ExternalAssignmentLogNumber { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(2, true)]
		[DefaultValue("VE")]
		public string TypeOfClaim { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(8, false)]
		public string AssociatedNotesFilename { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[DefaultValue("Today")]
		[Category("Assignment")]
		[AssignmentInterfaceField(8, false)]
		[Editor(typeof (System.ComponentModel.Design.DateTimeEditor), typeof (System.Drawing.Design.UITypeEditor))]
		public DateTime? DateAssigned { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Policy")]
		[AssignmentInterfaceField(1, false)]
		public InsuranceDeductibleType? DeductibleType { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(50, false)]
		public string EchoField { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[DefaultValue("A")]
		[Category("Assignment")]
		[AssignmentInterfaceField(1, false)]
		public string AssignmentMaintenance { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Loss")]
		[AssignmentInterfaceField(2, false)]
		public string CatastropheCode { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(40, false)]
		public string ThirdPartyInsuranceCarrier { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(25, false)]
		public string ThirdPartPolicyNumber { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(25, false)]
		public string SecondaryFileID { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(5, false)]
		public string SecondaryBranchCode { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Policy")]
		[AssignmentInterfaceField(3, false)]
		public string CoverageIndicator { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Editor(typeof (System.ComponentModel.Design.DateTimeEditor), typeof (System.Drawing.Design.UITypeEditor))]
		[AssignmentInterfaceField(8, false)]
		[Category("Policy")]
		public DateTime? PolicyExpirationDate { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(1, false)]
		public bool? OkayToPayIndicator { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Vehicle")]
		[Editor(typeof (System.ComponentModel.Design.DateTimeEditor), typeof (System.Drawing.Design.UITypeEditor))]
		[AssignmentInterfaceField(6, false)]
		public DateTime? LicensePlateExpirationDate { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(5, false)]
		public string ZipVehiclePrincipallyGaraged { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(4, false)]
		public string ZipExtensionVehiclePrincipallyGaraged { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(35, false)]
		[Category("Assignment")]
		public string InspectionRequirements { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(1, false)]
		[Category("Loss")]
		public bool? InjuryFlag { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(60, false)]
		[Category("Policy")]
		public string UnderwritingCompanyName { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(40, false)]
		[Category("Policy")]
		public string AgentName { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Policy")]
		[AssignmentInterfaceField(10, false)]
		public string AgentPhone { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Policy")]
		[AssignmentInterfaceField(4, false)]
		public string AgentPhoneExtension { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(20, false)]
		public string OperatorDriversLicenseNumber { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(2, false)]
		public string OperatorDriversLicenseState { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(9, false)]
		public string OperatorSocialSecurityNumber { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(80, false)]
		[Category("Loss")]
		public string PlaceOfLoss { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Loss")]
		[AssignmentInterfaceField(2, false)]
		public string StateOfLoss { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(80, false)]
		[Category("Vehicle Damage")]
		public string PriorDamageText { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(3, false)]
		public int? SubstituteTransportDailyCost { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(1, false)]
		[Category("Vehicle Location")]
		public string VehicleLocationIndicator { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[DefaultValue("AAC1")]
		[AssignmentInterfaceField(4, true)]
		[Category("Claim")]
		public string FromCompanyCode { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Claim")]
		[DefaultValue("AAC1")]
		[AssignmentInterfaceField(4, false)]
		public string AssignmentCompanyCode { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Editor(typeof (System.ComponentModel.Design.DateTimeEditor), typeof (System.Drawing.Design.UITypeEditor))]
		[AssignmentInterfaceField(8, false)]
		[DefaultValue("Today")]
		public DateTime? DateReported { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Loss")]
		[Editor(typeof (System.ComponentModel.Design.DateTimeEditor), typeof (System.Drawing.Design.UITypeEditor))]
		[AssignmentInterfaceField(8, false)]
		[DefaultValue("Today")]
		public DateTime? DateOfLoss {
			get { return _dateOfLoss; }
			set {
				// Years below 1900 are taken as two-digit or one-digit years typed into the grid.
				// Null and years from 1900 onward are stored unchanged.
				if(value.HasValue && value.Value.Year < 1900) {
					// The invariant culture keeps the year as plain ASCII digits, so Substring and
					// Convert.ToInt32 work the same on every machine.
					string year = value.Value.Year.ToString(CultureInfo.InvariantCulture);
					// A one-digit year such as 5 is replaced by the current year. Two or more
					// digits keep their last two and are placed in the 2000s, so 98 becomes 2098
					// and 1899 becomes 2099.
					year = year.Length < 2
						? DateTime.Now.Year.ToString(CultureInfo.InvariantCulture)
						: string.Format("20{0}", year.Substring(year.Length - 2));
					// Only the year is rewritten; month and day are copied from the entered value,
					// and the time of day is dropped.
					_dateOfLoss = new DateTime(Convert.ToInt32(year), value.Value.Month, value.Value.Day);
				}
				else {
					// Null clears the date. Years from 1900 onward, including their time part, are
					// stored exactly as given.
					_dateOfLoss = value;
				}
			}
		}

		/// <summary> Member of the XSD-Schema </summary>
		[Category("Vehicle")]
		[AssignmentInterfaceField(4, false)]
		public short? VehicleYear { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(6, false)]
		[Editor(typeof (System.ComponentModel.Design.DateTimeEditor), typeof (System.Drawing.Design.UITypeEditor))]
		[Category("Vehicle")]
		public DateTime? ProductionDate { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(8, false)]
		[Editor(typeof (System.ComponentModel.Design.DateTimeEditor), typeof (System.Drawing.Design.UITypeEditor))]
		[Category("Assignment")]
		[DefaultValue("Today")]
		public DateTime? AppointmentDate { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Browsable(false)]
		[AssignmentInterfaceField(108, false)]
		public string Unused7 { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Browsable(false)]
		[AssignmentInterfaceField(3, true)]
		public int NumberOfNameTableOccurrences { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[AssignmentInterfaceField(3, true)]
		[Browsable(false)]
		public int NumberOfAddressTableOccurrences { get; set; }

		/// <summary> Member of the XSD-Schema </summary>
		[Browsable(false)]
		[AssignmentInterfaceField(3, true)]
		public int NumberOfPhoneTableOccurrences { get; set; }

		/// <summary>
		/// Readonly, so the list instance itself is never replaced, though its items can change. It
		/// is a field, not a property, so the reflection in SetDefaults never touches it.
		/// </summary>
		public readonly List<Contact> Contacts = new List<Contact>();

		/// <summary> CUSTOM CODE </summary>
		public void SetDefaults() {
			// Only public properties that carry a DefaultValue attribute are set; all others keep
			// their current values. The order in which properties are visited is not guaranteed,
			// so no default may depend on another.
			foreach(PropertyInfo pi in typeof (AssignmentInterface).GetProperties()) {
				// Passing true also finds the attribute when it is declared on an overridden base
				// property.
				var attrs = pi.GetCustomAttributes(typeof (DefaultValueAttribute), true);
				if(attrs != null && attrs.Length > 0) {
					// For dates, the attribute's value (here "Today") is ignored, and the property
					// always gets today's date at midnight. The assignment goes through each
					// setter, so DateOfLoss passes through its year check.
					if(pi.PropertyType == typeof (DateTime) || pi.PropertyType == typeof (DateTime?)) {
						pi.SetValue(this, DateTime.Today, null);
					}
					else if(pi.PropertyType == typeof (TimeSpan) || pi.PropertyType == typeof (TimeSpan?)) {
						// Times get the current hour and minute with seconds set to zero, so
						// 14:37:52 becomes 14:37:00. This fits the 4-character time field.
						pi.SetValue(this, new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, 0), null);
					}
					else {
						// Every other property receives the attribute's value exactly as declared.
						// That value must match the property type, or SetValue throws; all current
						// defaults are strings on string properties.
						var attr = attrs[0] as DefaultValueAttribute;
						pi.SetValue(this, attr.Value, null);
					}
				}
			}
		}
	}
}
