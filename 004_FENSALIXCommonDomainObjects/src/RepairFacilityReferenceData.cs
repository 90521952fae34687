/*
 * Gathers one repair facility's scalar settings, address, phone numbers, estimatics options and
 * customer communication into a versioned reference data record. Constructors fill it from a
 * RepairFacility or from another record, and each ends with a new Estimatics instance, empty when
 * no source estimatics is given. ReadXml and WriteXml walk one element sequence, using
 * versionNumber to pick older tag names below 35, to include the customer communication block from
 * 31, and to pass a version number with later elements. Key and CompareTo both use ID, which is
 * how the collection wrapper indexes and sorts these records.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Implements IKeyable, IComparable and IActive so it can serve as the TValue of
    /// ReferenceDataEntryVersionDictWrapper, as RepairFacilityReferenceDataCollection uses it.
    /// </summary>
    public sealed class RepairFacilityReferenceData :
           XmlVersionConvertableBase, IKeyable<int>, IComparable<RepairFacilityReferenceData>, IActive
    {
        /// <summary>
        /// Element names for serialization; each constant is shared by the read and the write side
        /// of its field, so renaming one changes the stream format in both directions.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "repairFacilityReferenceData";

            public const string ID = "id";
            public const string Number = "number";
            public const string Name = "name";
            public const string LicenseNumber = "licenseNumber";
            public const string PhoneNumbers = "phoneNumbers";
            public const string PrimaryEmail = "primaryEmail";
            public const string RepairOrderNumberingScheme = "roNumberScheme";
            public const string SmsaNumber = "smsaNumber";
            public const string FederalEpaNumber = "federalEpaNumber";
            public const string BusinessLicenseNumber = "businessLicneseNumber";
            public const string CompanySlogan = "companySlogan";
            public const string FederalIDNumber = "federalIDNumber";
            public const string StateIDNumber = "stateIDNumber";
            public const string ResaleNumber = "resaleNumber";
            public const string StateEpaNumber = "stateEpaNumber";
            public const string Bar = "bar";
            public const string JobNumberingScheme = "jobNumberScheme";
            public const string HideAssignedHoursOnWorkOrder = "hideAssignedHoursOnWorkOrder";
            public const string HideSubletLinesOnWorkOrder = "hideSubletLinesOnWorkOrder";
            public const string TimezoneID = "timezoneID";
            public const string ShowLaborAsUnits = "showLaborAsUnits";
            public const string AdpDmsEnabled = "adpDmsEnabled";
            public const string AdpDmsRetrieveCustomerVehicle = "adpDmsRetrieveCustomerVehicle";
            /// <summary>
            /// Names used below version 35 for the values now held in AdpDmsSendPartsAndLaborDetail
            /// and AdpDmsRetrievePartStatus; ReadXml and WriteXml both switch to them when
            /// versionNumber is under 35.
            /// </summary>
            public const string AdpDmsRetrieveRONumber = "adpDmsRetrieveRONumber";
            public const string AdpDmsSendPartsAndLaborDetail = "adpDmsSendPartsAndLaborDetail";
            public const string AdpDmsExportSalesDataROClosed = "adpDmsExportSalesDataROClosed";
            public const string AdpDmsRetrievePartStatus = "adpDmsRetrievePartStatus";
            public const string AdpDmsDealerID = "adpDmsDealerID";
            public const string OverrideCOTaxRates = "overrideCOTaxRates";
            public const string DisableCreateRepairOrder = "disableCreateRepairOrder";
        }

        /// <summary>
        /// Used before ReadXml: it creates the empty Estimatics that ReadXml then fills in place,
        /// since ReadXml never assigns that property itself.
        /// </summary>
        public RepairFacilityReferenceData()
        {
            Estimatics = new RepairFacilityEstimatics();
        }

        /// <summary>
        /// Passing null to the estimatics step still leaves an empty RepairFacilityEstimatics, so
        /// Estimatics is not null after construction.
        /// </summary>
        public RepairFacilityReferenceData(RepairFacility repairFacility)
        {
            PopulateFromRepairFacility(repairFacility);

            PopulateFromRepairFacilityEstimatics(null);
        }

        /// <summary>
        /// Copies another record's scalars, address, phones and customer communication, then takes
        /// estimatics from the separate argument rather than from the source record's own
        /// Estimatics.
        /// </summary>
        public RepairFacilityReferenceData(RepairFacilityReferenceData repairFacilityReferenceData, RepairFacilityEstimatics estimatics)
        {
            PopulateFromRepairFacilityReferenceData(repairFacilityReferenceData);

            PopulateFromRepairFacilityEstimatics(estimatics);
        }

        public RepairFacilityReferenceData(RepairFacility repairFacility, RepairFacilityEstimatics estimatics)
        {
            PopulateFromRepairFacility(repairFacility);

            PopulateFromRepairFacilityEstimatics(estimatics);
        }

        /// <summary>
        /// Readonly and created inline, so the populate methods and ReadXml fill these instances in
        /// place rather than replacing them, and every constructor path has them.
        /// </summary>
        public readonly ContactCountyAddress Address = new ContactCountyAddress();
        public readonly ContactPhones PhoneNumbers = new ContactPhones();

        /// <summary>
        /// Requires repairFacility.ID to have a value, since it is read through .Value, which
        /// throws InvalidOperationException on null. Scalars are copied first, then address, then
        /// phones; StateEpaNumber comes from the source's Epa property.
        /// </summary>
        private void PopulateFromRepairFacility(RepairFacility repairFacility)
        {
            // first go through all of the scalar properties and copy them over
            ID = repairFacility.ID.Value;
            Number = repairFacility.Number;
            Name = repairFacility.Name;
            LicenseNumber = repairFacility.LicenseNumber;
            PrimaryEmail = repairFacility.PrimaryEmail;
            RepairOrderNumberingScheme = repairFacility.RepairOrderNumberingScheme;
            SmsaNumber = repairFacility.SmsaNumber;
            FederalEpaNumber = repairFacility.FederalEpaNumber;
            BusinessLicenseNumber = repairFacility.BusinessLicenseNumber;
            CompanySlogan = repairFacility.CompanySlogan;
            FederalIDNumber = repairFacility.FederalIDNumber;
            StateIDNumber = repairFacility.StateIDNumber;
            ResaleNumber = repairFacility.ResaleNumber;
            StateEpaNumber = repairFacility.Epa;
            Bar = repairFacility.Bar;
            JobNumberingScheme = repairFacility.JobNumberingScheme;
            HideAssignedHoursOnWorkOrder = repairFacility.HideAssignedHoursOnWorkOrder;
            TimezoneID = repairFacility.TimezoneID;
            ShowLaborAsUnits = repairFacility.ShowLaborAsUnits;
            AdpDmsEnabled = repairFacility.AdpDmsEnabled;
            AdpDmsRetrieveCustomerVehicle = repairFacility.AdpDmsRetrieveCustomerVehicle;
            AdpDmsSendPartsAndLaborDetail = repairFacility.AdpDmsSendPartsAndLaborDetail;
            AdpDmsRetrievePartStatus = repairFacility.AdpDmsRetrievePartStatus;
            AdpDmsDealerID = repairFacility.AdpDmsDealerID;
            // The source value is nullable; null maps to false because this property is a plain
            // bool.
            OverrideCOTaxRates = repairFacility.OverrideCOTaxRates ?? false;
            
            // next copy the address information
            ContactUtility.CopyAddress(Address, repairFacility.Address);
            
            // finally copy the phone information
            ContactUtility.CopyPhoneNumbers(PhoneNumbers, repairFacility.PhoneNumbers);
        }

        /// <summary>
        /// Same sequence as PopulateFromRepairFacility, but StateEpaNumber is read from the
        /// same-named property and RepairFacilityCustomerCommunication is taken from the source
        /// record.
        /// </summary>
        private void PopulateFromRepairFacilityReferenceData(RepairFacilityReferenceData repairFacilityReferenceData)
        {
            // first go through all of the scalar properties and copy them over
            ID = repairFacilityReferenceData.ID;
            Number = repairFacilityReferenceData.Number;
            Name = repairFacilityReferenceData.Name;
            LicenseNumber = repairFacilityReferenceData.LicenseNumber;
            PrimaryEmail = repairFacilityReferenceData.PrimaryEmail;
            RepairOrderNumberingScheme = repairFacilityReferenceData.RepairOrderNumberingScheme;
            SmsaNumber = repairFacilityReferenceData.SmsaNumber;
            FederalEpaNumber = repairFacilityReferenceData.FederalEpaNumber;
            BusinessLicenseNumber = repairFacilityReferenceData.BusinessLicenseNumber;
            CompanySlogan = repairFacilityReferenceData.CompanySlogan;
            FederalIDNumber = repairFacilityReferenceData.FederalIDNumber;
            StateIDNumber = repairFacilityReferenceData.StateIDNumber;
            ResaleNumber = repairFacilityReferenceData.ResaleNumber;
            StateEpaNumber = repairFacilityReferenceData.StateEpaNumber;
            Bar = repairFacilityReferenceData.Bar;
            JobNumberingScheme = repairFacilityReferenceData.JobNumberingScheme;
            HideAssignedHoursOnWorkOrder = repairFacilityReferenceData.HideAssignedHoursOnWorkOrder;
            TimezoneID = repairFacilityReferenceData.TimezoneID;
            ShowLaborAsUnits = repairFacilityReferenceData.ShowLaborAsUnits;
            AdpDmsEnabled = repairFacilityReferenceData.AdpDmsEnabled;
            AdpDmsRetrieveCustomerVehicle = repairFacilityReferenceData.AdpDmsRetrieveCustomerVehicle;
            AdpDmsSendPartsAndLaborDetail = repairFacilityReferenceData.AdpDmsSendPartsAndLaborDetail;
            AdpDmsRetrievePartStatus = repairFacilityReferenceData.AdpDmsRetrievePartStatus;
            AdpDmsDealerID = repairFacilityReferenceData.AdpDmsDealerID;
            RepairFacilityCustomerCommunication  = repairFacilityReferenceData.RepairFacilityCustomerCommunication ;

            // next copy the address information
            ContactUtility.CopyAddress(Address, repairFacilityReferenceData.Address);

            // finally copy the phone information
            ContactUtility.CopyPhoneNumbers(PhoneNumbers, repairFacilityReferenceData.PhoneNumbers);

        }

        /// <summary>
        /// Replaces Estimatics with a new instance before copying, so the record never holds the
        /// caller's estimatics object and any earlier values are dropped; the facility ID and the
        /// listed options are then copied field by field.
        /// </summary>
        private void PopulateFromRepairFacilityEstimatics(RepairFacilityEstimatics repairFacilityEstimatics)
        {
            Estimatics = new RepairFacilityEstimatics();

            // Null source: keep the fresh empty instance, which the RepairFacility-only
            // constructor relies on.
            if (repairFacilityEstimatics == null) return;

            Estimatics.RepairFacilityID = repairFacilityEstimatics.RepairFacilityID;
            Estimatics.AddForEdging = repairFacilityEstimatics.AddForEdging;
            Estimatics.AddForUnderside = repairFacilityEstimatics.AddForUnderside;
            Estimatics.AddForInside = repairFacilityEstimatics.AddForInside;
            Estimatics.BumperRefinish = repairFacilityEstimatics.BumperRefinish;
            Estimatics.AimHeadlamps = repairFacilityEstimatics.AimHeadlamps;
            Estimatics.EvacuateAndRecharge = repairFacilityEstimatics.EvacuateAndRecharge;
            Estimatics.EnableAutoCompare = repairFacilityEstimatics.EnableAutoCompare;
            Estimatics.EnableAutoFillOnCompare = repairFacilityEstimatics.EnableAutoFillOnCompare;
            Estimatics.DisplayTotalLossThresholdWarnings = repairFacilityEstimatics.DisplayTotalLossThresholdWarnings;
            Estimatics.DisplayFrameSheet = repairFacilityEstimatics.DisplayFrameSheet;
            Estimatics.RestrictPdrCoinSize = repairFacilityEstimatics.RestrictPdrCoinSize;
            Estimatics.IncludeLaborHoursOnEstimateReport = repairFacilityEstimatics.IncludeLaborHoursOnEstimateReport;
            Estimatics.UseEstimateHoursOnWorkOrderReport = repairFacilityEstimatics.UseEstimateHoursOnWorkOrderReport;
            Estimatics.EstimateSequence = repairFacilityEstimatics.EstimateSequence;
        }

        public int ID { get; set; }
        public string Number { get; set; }
        public string Name { get; set; }
        public string LicenseNumber { get; set; }

        public string PrimaryEmail { get; set; }

        public RepairOrderNumberingScheme RepairOrderNumberingScheme { get; set; }

        public string SmsaNumber { get; set; }
        public string FederalEpaNumber { get; set; }
        public string BusinessLicenseNumber { get; set; }
        public string CompanySlogan { get; set; }
        public string FederalIDNumber { get; set; }
        public string StateIDNumber { get; set; }
        public string ResaleNumber { get; set; }
        public string StateEpaNumber { get; set; }
        public string Bar { get; set; }
        public RepairOrderNumberingScheme JobNumberingScheme { get; set; }
        public bool HideAssignedHoursOnWorkOrder { get; set; }
        public bool HideSubletLinesOnWorkOrder { get; set; }
        public bool ShowLaborAsUnits { get; set; }
        /// <summary>
        /// Private setter: only the populate step replaces it; ReadXml fills the existing instance
        /// through Estimatics.ReadFullXml.
        /// </summary>
        public RepairFacilityEstimatics Estimatics { get; private set; }
        public int TimezoneID { get; set; }

        /// <summary>
        /// Nullable so an absent element stays distinct from an explicit false, unlike the bool
        /// settings that ReadXml defaults with ?? false.
        /// </summary>
        public bool? AdpDmsEnabled { get; set; }
        public bool? AdpDmsRetrieveCustomerVehicle { get; set; }
        public bool? AdpDmsSendPartsAndLaborDetail { get; set; }
        public bool? AdpDmsRetrievePartStatus { get; set; }
        public string AdpDmsDealerID { get; set; }
        public bool OverrideCOTaxRates { get; set; }
        public bool DisableCreateRepairOrder{get;set;}
        public RepairFacilityCustomerCommunication RepairFacilityCustomerCommunication { get; set; }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads elements in the same order WriteXml writes them; XmlReader moves forward only, so
        /// reordering either method breaks the round trip. Later fields are read as optional and
        /// fall back to defaults such as false or 0 when an older stream lacks them.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ID = xmlReader.ReadRequiredElementAsInt32(XmlTag.ID);
            Number = xmlReader.ReadOptionalElement(XmlTag.Number);
            Name = xmlReader.ReadRequiredElement(XmlTag.Name);
            LicenseNumber = xmlReader.ReadRequiredElement(XmlTag.LicenseNumber);
            PrimaryEmail = xmlReader.ReadOptionalElement(XmlTag.PrimaryEmail);
            RepairOrderNumberingScheme = xmlReader.ReadRequiredElementAsEnumName<RepairOrderNumberingScheme>(XmlTag.RepairOrderNumberingScheme);
            SmsaNumber = xmlReader.ReadOptionalElement(XmlTag.SmsaNumber);
            FederalEpaNumber = xmlReader.ReadOptionalElement(XmlTag.FederalEpaNumber);
            BusinessLicenseNumber = xmlReader.ReadOptionalElement(XmlTag.BusinessLicenseNumber);
            CompanySlogan = xmlReader.ReadOptionalElement(XmlTag.CompanySlogan);
            FederalIDNumber = xmlReader.ReadOptionalElement(XmlTag.FederalIDNumber);
            StateIDNumber = xmlReader.ReadOptionalElement(XmlTag.StateIDNumber);
            ResaleNumber = xmlReader.ReadOptionalElement(XmlTag.ResaleNumber);
            StateEpaNumber = xmlReader.ReadOptionalElement(XmlTag.StateEpaNumber);
            Bar = xmlReader.ReadOptionalElement(XmlTag.Bar);
            // Streams without this tag fall back to AutoGenerated.
            JobNumberingScheme = xmlReader.ReadOptionalElementAsEnumName<RepairOrderNumberingScheme>(XmlTag.JobNumberingScheme) ?? RepairOrderNumberingScheme.AutoGenerated;
            HideAssignedHoursOnWorkOrder = xmlReader.ReadOptionalElementAsBoolean(XmlTag.HideAssignedHoursOnWorkOrder) ?? false;
            HideSubletLinesOnWorkOrder = xmlReader.ReadOptionalElementAsBoolean(XmlTag.HideSubletLinesOnWorkOrder) ?? false;
            Address.ReadXml(xmlReader, versionNumber);
            xmlReader.ReadFullXml(PhoneNumbers, XmlTag.PhoneNumbers);
            // Filled in place, relying on the Estimatics instance created by the constructor.
            Estimatics.ReadFullXml(xmlReader);
            // Read as optional even though WriteXml uses the required-element variant, so a stream
            // without it gives 0.
            TimezoneID = xmlReader.ReadOptionalElementAsInt32(XmlTag.TimezoneID) ?? 0;
            ShowLaborAsUnits = xmlReader.ReadOptionalElementAsBoolean(XmlTag.ShowLaborAsUnits) ?? false;
            AdpDmsEnabled = xmlReader.ReadOptionalElementAsBoolean(XmlTag.AdpDmsEnabled);
            AdpDmsRetrieveCustomerVehicle = xmlReader.ReadOptionalElementAsBoolean(XmlTag.AdpDmsRetrieveCustomerVehicle);
            // The tag depends on versionNumber: at 33 it reads adpDmsRetrieveRONumber, at 35 or
            // above adpDmsSendPartsAndLaborDetail; either way the value lands in the same
            // property, and the next read follows the same rule.
            AdpDmsSendPartsAndLaborDetail = xmlReader.ReadOptionalElementAsBoolean(
                versionNumber < 35
                    ? XmlTag.AdpDmsRetrieveRONumber
                    : XmlTag.AdpDmsSendPartsAndLaborDetail);
            AdpDmsRetrievePartStatus = xmlReader.ReadOptionalElementAsBoolean(
                versionNumber < 35
                    ? XmlTag.AdpDmsExportSalesDataROClosed
                    : XmlTag.AdpDmsRetrievePartStatus);
            AdpDmsDealerID = xmlReader.ReadOptionalElement(XmlTag.AdpDmsDealerID);
            OverrideCOTaxRates = xmlReader.ReadOptionalElementAsBoolean(XmlTag.OverrideCOTaxRates) ?? false;
            // Always starts from a new instance and reads the block only when the reader sits on
            // its root element; streams without it, such as those WriteXml produces below version
            // 31, keep the empty instance.
            RepairFacilityCustomerCommunication = new RepairFacilityCustomerCommunication();
            if (xmlReader.Name == RepairFacilityCustomerCommunication.XmlTagRoot)
            {
                RepairFacilityCustomerCommunication.ReadFullXml(xmlReader, versionNumber);
            }
            // Last element; WriteXml passes 46 with it, the highest number used in this class, and
            // a missing value reads as false.
            DisableCreateRepairOrder = xmlReader.ReadOptionalElementAsBoolean(XmlTag.DisableCreateRepairOrder) ?? false;
        }

        /// <summary>
        /// Writes in the order ReadXml expects; later fields are passed a literal version number
        /// (11, 13, 15, 21, 26, 28, 33, 46) next to versionNumber, and several of these numbers
        /// appear in the collection's schema version attributes.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.ID, ID);
            xmlWriter.WriteOptionalElement(XmlTag.Number, Number);
            xmlWriter.WriteRequiredElement(XmlTag.Name, Name);
            xmlWriter.WriteRequiredElement(XmlTag.LicenseNumber, LicenseNumber);
            xmlWriter.WriteOptionalElement(XmlTag.PrimaryEmail, PrimaryEmail);
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderNumberingScheme, RepairOrderNumberingScheme);
            xmlWriter.WriteOptionalElement(XmlTag.SmsaNumber, SmsaNumber);
            xmlWriter.WriteOptionalElement(XmlTag.FederalEpaNumber, FederalEpaNumber);
            xmlWriter.WriteOptionalElement(XmlTag.BusinessLicenseNumber, BusinessLicenseNumber);
            xmlWriter.WriteOptionalElement(XmlTag.CompanySlogan, CompanySlogan);
            xmlWriter.WriteOptionalElement(XmlTag.FederalIDNumber, FederalIDNumber);
            xmlWriter.WriteOptionalElement(XmlTag.StateIDNumber, StateIDNumber);
            xmlWriter.WriteOptionalElement(XmlTag.ResaleNumber, ResaleNumber);
            xmlWriter.WriteOptionalElement(XmlTag.StateEpaNumber, StateEpaNumber);
            xmlWriter.WriteOptionalElement(XmlTag.Bar, Bar);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.JobNumberingScheme, versionNumber, 11, JobNumberingScheme);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.HideAssignedHoursOnWorkOrder, versionNumber, 13, HideAssignedHoursOnWorkOrder);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.HideSubletLinesOnWorkOrder, versionNumber, 15, HideSubletLinesOnWorkOrder);
            Address.WriteXml(xmlWriter, versionNumber);
            xmlWriter.WriteFullXml(PhoneNumbers, XmlTag.PhoneNumbers);
            Estimatics.WriteFullXml(xmlWriter, versionNumber);
            xmlWriter.WriteRequiredElementVersionXml(XmlTag.TimezoneID, versionNumber, 21, TimezoneID);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.ShowLaborAsUnits, versionNumber, 26, ShowLaborAsUnits);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.AdpDmsEnabled, versionNumber, 28, AdpDmsEnabled);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.AdpDmsRetrieveCustomerVehicle, versionNumber, 28, AdpDmsRetrieveCustomerVehicle);
            // this is fairly ugly, but because we improved the schema in a backwards breaking way, we
            // now need to have multiple ways to write this field
            var adpDmsSendPartsAndLaborDetailTag = versionNumber < 35
                    ? XmlTag.AdpDmsRetrieveRONumber
                    : XmlTag.AdpDmsSendPartsAndLaborDetail;
            // Same 28 as the other ADP fields; only the tag name changes at 35, so a version 33
            // stream carries adpDmsRetrieveRONumber.
            xmlWriter.WriteOptionalElementVersionXml(adpDmsSendPartsAndLaborDetailTag, versionNumber, 28, AdpDmsSendPartsAndLaborDetail);
            var adpDmsRetrievePartStatus = versionNumber < 35
                    ? XmlTag.AdpDmsExportSalesDataROClosed
                    : XmlTag.AdpDmsRetrievePartStatus;
            xmlWriter.WriteOptionalElementVersionXml(adpDmsRetrievePartStatus, versionNumber, 28, AdpDmsRetrievePartStatus);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.AdpDmsDealerID, versionNumber, 28, AdpDmsDealerID);
            xmlWriter.WriteRequiredElementVersionXml(XmlTag.OverrideCOTaxRates, versionNumber, 33, OverrideCOTaxRates);
            // The customer communication block is gated here by an explicit check at 31, while
            // ReadXml detects it by its root tag rather than by version.
            if (versionNumber >= 31)
            {
                // Writing can change the record: a null property is replaced with an empty
                // instance so that a block is always written from version 31 on.
                if (RepairFacilityCustomerCommunication == null)
                {
                    RepairFacilityCustomerCommunication= new RepairFacilityCustomerCommunication();
                }
                RepairFacilityCustomerCommunication.WriteFullXml(xmlWriter, versionNumber);
            }
            xmlWriter.WriteRequiredElementVersionXml(XmlTag.DisableCreateRepairOrder, versionNumber, 46, DisableCreateRepairOrder);
        }

        #region IComparable<RepairFacilityReferenceData> Members

        /// <summary>
        /// Orders by ID only; the collection's Sort calls rely on this, so two records with the
        /// same ID compare equal whatever their other fields hold.
        /// </summary>
        public int CompareTo(RepairFacilityReferenceData other)
        {
            return ID.CompareTo(other.ID);
        }

        #endregion

        #region IActive Members

        /// <summary>
        /// Fixed at true and the setter discards its value, so GetActiveList and the IsActive
        /// filter in GetMergedList keep every record of this type.
        /// </summary>
        public bool IsActive { get { return true; } set { } }

        #endregion

        #region IKeyable<int> Members

        /// <summary>
        /// Key is ID, so the collection's ToDictionary and Add throw on a duplicate ID, and
        /// GetMergedList matches cached and incoming records by comparing these keys.
        /// </summary>
        public int Key
        {
            get { return ID; }
        }

        #endregion
    }
}
