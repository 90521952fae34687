/*
 * Holds the vehicle part of an estimate and moves it to and from XML. Each Write method emits one
 * group of elements through XmlUtility, and the matching Read method assigns the same properties
 * back, asking the reader for the same tags in the same order. The tag names are the private
 * constants. Location data is stored in the Location object's Address, Contact, Fax and phone
 * members rather than on the vehicle itself. Two values are converted on the way: the primary
 * point of impact travels as a code from EstimateLookupConverter, and the condition is also
 * written as text with PR swapped for PO, which the reader swaps back.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Encapsulates the concept of an Estimate Vehicle.
    /// </summary>
    public sealed class EstimateVehicle
    {
        #region constants

        /// <summary>
        /// XML element names shared by the write and read methods, so renaming one changes both the
        /// output and what the reader looks for.
        /// </summary>
        private const string tagDamageMemo = "damage_memo";
        /// <summary>
        /// The two ID tags are only ever read and discarded; no write method emits them, and only
        /// the code tags carry values in output.
        /// </summary>
        private const string tagPrimaryPointOfImpactID = "primary_point_of_impact_id";
        private const string tagSecondaryPointsOfImpactIDs = "secondary_points_of_impact_ids";
        private const string tagPrimaryPointOfImpactCode = "primary_point_of_impact_code";
        private const string tagSecondaryPointsOfImpactCodes = "secondary_points_of_impact_codes";
        private const string tagVehicleBodyStyle = "vehicle_body_style";
        private const string tagVehicleColor = "vehicle_color";
        private const string tagVehicleCondition = "vehicle_condition_code";
        private const string tagVehicleDatabaseCode = "vehicle_database_code";
        private const string tagVehicleEngine = "vehicle_engine";
        private const string tagVehicleLicensePlateNumber = "vehicle_license_plate_number";
        private const string tagVehicleLicensePlateState = "vehicle_license_plate_state";
        private const string tagVehicleLocationAddress1 = "vehicle_location_address1";
        private const string tagVehicle_location_address2 = "vehicle_location_address2";
        private const string tagVehicleLocationCity = "vehicle_location_city";
        private const string tagVehicleLocationContactEmail = "vehicle_location_contact_email";
        private const string tagVehicleLocationContactFirstName = "vehicle_location_contact_first_name";
        private const string tagVehicleLocationContactJobTitle = "vehicle_location_contact_job_title";
        private const string tagVehicleLocationContactLastName = "vehicle_location_contact_last_name";
        private const string tagVehicleLocationContactPhone = "vehicle_location_contact_phone";
        private const string tagVehicleLocationContactPhoneExt = "vehicle_location_contact_phone_ext";
        private const string tagVehicleLocationCountryCode = "vehicle_location_country_code";
        private const string tagVehicleLocationFax = "vehicle_location_fax";
        private const string tagVehicleLocationFaxExt = "vehicle_location_fax_ext";
        private const string tagVehicleLocationName = "vehicle_location_name";
        private const string tagVehicleLocationPhone1 = "vehicle_location_phone1";
        private const string tagVehicleLocationPhone1Ext = "vehicle_location_phone1_ext";
        private const string tagVehicleLocationPhone2 = "vehicle_location_phone2";
        private const string tagVehicleLocationPhone2Ext = "vehicle_location_phone2_ext";
        private const string tagVehicleLocationStateCode = "vehicle_location_state_code";
        private const string tagVehicleLocationZip = "vehicle_location_zip";
        private const string tagVehicleLocationZipExt = "vehicle_location_zip_ext";
        private const string tagVehicleMakeCode = "vehicle_make_code";
        private const string tagVehicleMakeDescription = "vehicle_make_description";
        private const string tagVehicleMemo = "vehicle_memo";
        private const string tagVehicleMileage = "vehicle_mileage";
        private const string tagVehicleModel = "vehicle_model";
        private const string tagVehicleMoldingCode = "vehicle_molding_code";
        private const string tagVehicleOptions = "vehicle_options";
        private const string tagVehiclePaintCode1 = "vehicle_paint_code1";
        private const string tagVehiclePaintCode2 = "vehicle_paint_code2";
        private const string tagVehiclePaintCode3 = "vehicle_paint_code3";
        private const string tagVehiclePaintStage = "vehicle_paint_stage";
        private const string tagVehiclePaintTone = "vehicle_paint_tone";
        private const string tagVehicleProductionMonth = "vehicle_production_month";
        private const string tagVehicleProductionYear = "vehicle_production_year";
        private const string tagVehicleTrimCode = "vehicle_trim_code";
        private const string tagVehicleTrimColor = "vehicle_trim_color";
        private const string tagVehicleType = "vehicle_type";
        private const string tagVehicleVin = "vehicle_vin";
        private const string tagVehicleYear = "vehicle_year";

        #endregion constants

        /// <summary>
        /// Both objects are created with the vehicle and cannot be replaced, only filled in. The
        /// location methods below write into Location's nested members directly, so EstimateLocale
        /// must provide non-null Address, Contact, Contact.Phone, Fax, Phone1 and Phone2.
        /// </summary>
        public readonly EstimateContact Contact = new EstimateContact();
        public readonly EstimateLocale Location = new EstimateLocale();

        public string DamageMemo { get; set; }
        /// <summary>
        /// Null means no primary point; the write method then emits nothing for it.
        /// </summary>
        public PointOfImpact? PrimaryPointOfImpact { get; set; }
        /// <summary>
        /// Kept as raw text: written and read back unchanged, with no per-point conversion like the
        /// primary point gets.
        /// </summary>
        public string SecondaryPointsOfImpact { get; set; }

        public string DatabaseCode { get; set; }
        public string LicensePlateNumber { get; set; }
        public string LicensePlateState { get; set; }
        public string Vin { get; set; }
        /// <summary>
        /// Serialized in two forms by WriteColorConditionDatabaseCodeXml; see the PR/PO swap there.
        /// </summary>
        public VehicleCondition? Condition { get; set; }
        /// <summary>
        /// Nullable numbers, so an absent element can be told apart from zero.
        /// </summary>
        public int? ProductionYear { get; set; }
        public int? ProductionMonth { get; set; }
        public int? Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string MakeCode { get; set; }
        public string Type { get; set; }
        public string BodyStyle { get; set; }
        public string TrimCode { get; set; }
        public string TrimColor { get; set; }
        public string MoldingCode { get; set; }
        public string Engine { get; set; }
        public int? Mileage { get; set; }
        public string Color { get; set; }
        public int? PaintTone { get; set; }
        public int? PaintStage { get; set; }
        public string PaintCode1 { get; set; }
        public string PaintCode2 { get; set; }
        public string PaintCode3 { get; set; }
        public string Memo { get; set; }
        public string Options { get; set; }

        #region xml stuff

        #region write

        /// <summary>
        /// Emits the damage memo under its own tag, through the same optional-element helper as the
        /// other text fields.
        /// </summary>
        internal void WriteDamageMemo(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, tagDamageMemo, DamageMemo);
        }

        /// <summary>
        /// Writes the primary point of impact only as its code element. When the property is null
        /// nothing is written at all, not even an empty element.
        /// </summary>
        internal void WritePrimaryPointOfImpactXml(XmlWriter xmlWriter)
        {
            if (PrimaryPointOfImpact.HasValue)
            {
                // The required-element call is safe here because the HasValue check above
                // guarantees a value. The enum is turned into a code by EstimateLookupConverter,
                // and ReadPrimaryPointOfImpactXml reverses this with FromCiecaCode.
                XmlUtility.WriteRequiredElement(xmlWriter, tagPrimaryPointOfImpactCode,
                    EstimateLookupConverter.ToCiecaCode(PrimaryPointOfImpact.Value));
            };
        }

        /// <summary>
        /// The string is written as is under the codes tag, matching how
        /// ReadSecondaryPointsOfImpactXml reads it back.
        /// </summary>
        internal void WriteSecondaryPointsOfImpactXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, tagSecondaryPointsOfImpactCodes, SecondaryPointsOfImpact);
        }

        internal void WriteBodyStyleXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleBodyStyle, BodyStyle);
        }

        /// <summary>
        /// Writes color, condition and database code in that order, which
        /// ReadColorConditionDatabaseCodeXml follows exactly.
        /// </summary>
        internal void WriteColorConditionDatabaseCodeXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleColor, Color);
            // The nullable enum goes through the optional-element helper under the condition-code
            // tag. The reader expects an enum name under that tag.
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleCondition, Condition);
            // A second element carrying the condition is written only when a condition is set.
            if (Condition != null)
            {
                // ToString on the nullable gives the enum member's name. Replace changes every PR
                // in it to PO, so a name XPRY is written as XPOY.
                String temp = Condition.ToString();
                temp = temp.Replace("PR", "PO");
                XmlUtility.WriteRequiredElement(xmlWriter, "vehicle_condition", temp);
            }
            // Database code goes last in this group, matching the read order.
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleDatabaseCode, DatabaseCode);
        }

        internal void WriteEngineXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleEngine, Engine);
        }

        /// <summary>
        /// Writes plate, location and vehicle details in a fixed sequence. Tag names rise in
        /// alphabetical order throughout, and ReadVehicleXml reads them in this same sequence.
        /// Because XmlReader only moves forward, a new tag should be added at the same position in
        /// both methods.
        /// </summary>
        internal void WriteVehicleXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLicensePlateNumber, LicensePlateNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLicensePlateState, LicensePlateState);

            // Location fields come from Location's nested objects. Job title comes from
            // Contact.Title, the state code from Address.State, and zip from PostalCode.
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLocationAddress1, Location.Address.Address1);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicle_location_address2, Location.Address.Address2);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLocationCity, Location.Address.City);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLocationContactEmail, Location.Contact.Email);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLocationContactFirstName, Location.Contact.FirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLocationContactJobTitle, Location.Contact.Title);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLocationContactLastName, Location.Contact.LastName);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLocationContactPhone, Location.Contact.Phone.Number);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLocationContactPhoneExt, Location.Contact.Phone.Extension);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLocationCountryCode, Location.Address.CountryCode);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLocationFax, Location.Fax.Number);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLocationFaxExt, Location.Fax.Extension);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLocationName, Location.Name);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLocationPhone1, Location.Phone1.Number);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLocationPhone1Ext, Location.Phone1.Extension);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLocationPhone2, Location.Phone2.Number);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLocationPhone2Ext, Location.Phone2.Extension);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLocationStateCode, Location.Address.State);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLocationZip, Location.Address.PostalCode);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleLocationZipExt, Location.Address.PostalCodeExtension);

            // Make is written under the make description tag, next to the separate make code.
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleMakeCode, MakeCode);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleMakeDescription, Make);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleMemo, Memo);
            // Integer fields use the nullable overloads of the same helper, so null values are
            // handled like missing text.
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleMileage, Mileage);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleModel, Model);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleMoldingCode, MoldingCode);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleOptions, Options);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehiclePaintCode1, PaintCode1);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehiclePaintCode2, PaintCode2);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehiclePaintCode3, PaintCode3);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehiclePaintStage, PaintStage);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehiclePaintTone, PaintTone);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleProductionMonth, ProductionMonth);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleProductionYear, ProductionYear);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleTrimCode, TrimCode);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleTrimColor, TrimColor);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleType, Type);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleVin, Vin);
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleYear, Year);
        }

        #endregion write

        #region read

        /// <summary>
        /// Reads the element that WriteDamageMemo produces.
        /// </summary>
        internal void ReadDamageMemo(XmlReader xmlReader)
        {
            DamageMemo = XmlUtility.ReadOptionalElement(xmlReader, tagDamageMemo);
        }

        /// <summary>
        /// The ID element is consumed first and its result dropped. Only the code element sets the
        /// property.
        /// </summary>
        internal void ReadPrimaryPointOfImpactXml(XmlReader xmlReader)
        {
            // Read the ID also to clear the value, so that the value is not left in the validation tags.
            XmlUtility.ReadOptionalElement(xmlReader, tagPrimaryPointOfImpactID);
            // The code is read as an integer and converted back to text with ToString before
            // lookup. The converter therefore receives the plain decimal form, for example 7
            // rather than any padded text.
            int? primary = XmlUtility.ReadOptionalElementAsInt32(xmlReader, tagPrimaryPointOfImpactCode);
            // If no code element is found, the property keeps whatever value it already had; it is
            // not reset to null.
            if (primary != null)
            {
                PrimaryPointOfImpact = EstimateLookupConverter.FromCiecaCode(primary.Value.ToString());
            }
        }

        /// <summary>
        /// Mirrors the primary read. The IDs element is consumed and discarded, and the codes text
        /// is taken as is.
        /// </summary>
        internal void ReadSecondaryPointsOfImpactXml(XmlReader xmlReader)
        {
            // Read the ID also to clear the value, so that the value is not left in the validation tags.
            XmlUtility.ReadOptionalElement(xmlReader, tagSecondaryPointsOfImpactIDs);
            SecondaryPointsOfImpact = XmlUtility.ReadOptionalElement(xmlReader, tagSecondaryPointsOfImpactCodes);
        }

        internal void ReadBodyStyleXml(XmlReader xmlReader)
        {
            BodyStyle = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleBodyStyle);
        }

        /// <summary>
        /// Reads in the order WriteColorConditionDatabaseCodeXml writes: color, condition code,
        /// condition text, then database code.
        /// </summary>
        internal void ReadColorConditionDatabaseCodeXml(XmlReader xmlReader)
        {
            Color = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleColor);
            // The condition is first taken from the enum-name element. It is null if that element
            // is absent.
            Condition = XmlUtility.ReadOptionalElementAsEnumName<VehicleCondition>(xmlReader, tagVehicleCondition);
            // The text element written alongside the code. When it holds text, it wins over the
            // value read just above.
            string temp = XmlUtility.ReadOptionalElementAsText(xmlReader, "vehicle_condition");
            // A null or empty text leaves the condition from the code element untouched.
            if (temp != null && temp.Length > 0)
            {
                // Undoes the write-side swap by changing every PO back to PR, so XPOY becomes XPRY
                // before parsing.
                temp = temp.Replace("PO", "PR");
                // ExplicitParse turns the restored name back into a VehicleCondition and replaces
                // the earlier value.
                Condition = EnumUtility.ExplicitParse<VehicleCondition>(temp);
            }
            DatabaseCode = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleDatabaseCode);
        }

        internal void ReadEngineXml(XmlReader xmlReader)
        {
            Engine = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleEngine);
        }

        /// <summary>
        /// Reads the elements in the same sequence that WriteVehicleXml writes them. Each result is
        /// assigned straight to the property or to the nested Location member it came from.
        /// </summary>
        internal void ReadVehicleXml(XmlReader xmlReader)
        {
            LicensePlateNumber = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLicensePlateNumber);
            LicensePlateState = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLicensePlateState);

            // The location members are filled in place, so the Location object and its sub-objects
            // must already exist, as the readonly field guarantees for Location itself.
            Location.Address.Address1 = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLocationAddress1);
            Location.Address.Address2 = XmlUtility.ReadOptionalElement(xmlReader, tagVehicle_location_address2);
            Location.Address.City = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLocationCity);
            Location.Contact.Email = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLocationContactEmail);
            Location.Contact.FirstName = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLocationContactFirstName);
            Location.Contact.Title = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLocationContactJobTitle);
            Location.Contact.LastName = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLocationContactLastName);
            Location.Contact.Phone.Number = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLocationContactPhone);
            Location.Contact.Phone.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLocationContactPhoneExt);
            Location.Address.CountryCode = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLocationCountryCode);
            Location.Fax.Number = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLocationFax);
            Location.Fax.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLocationFaxExt);
            Location.Name = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLocationName);
            Location.Phone1.Number = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLocationPhone1);
            Location.Phone1.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLocationPhone1Ext);
            Location.Phone2.Number = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLocationPhone2);
            Location.Phone2.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLocationPhone2Ext);
            Location.Address.State = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLocationStateCode);
            Location.Address.PostalCode = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLocationZip);
            Location.Address.PostalCodeExtension = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleLocationZipExt);

            // Make is read from the description tag, mirroring the write side.
            MakeCode = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleMakeCode);
            Make = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleMakeDescription);
            Memo = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleMemo);
            // Mileage, paint stage and tone, production month and year, and year are read as
            // nullable integers, so a missing element gives null rather than zero.
            Mileage = XmlUtility.ReadOptionalElementAsInt32(xmlReader, tagVehicleMileage);
            Model = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleModel);
            MoldingCode = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleMoldingCode);
            Options = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleOptions);
            PaintCode1 = XmlUtility.ReadOptionalElement(xmlReader, tagVehiclePaintCode1);
            PaintCode2 = XmlUtility.ReadOptionalElement(xmlReader, tagVehiclePaintCode2);
            PaintCode3 = XmlUtility.ReadOptionalElement(xmlReader, tagVehiclePaintCode3);
            PaintStage = XmlUtility.ReadOptionalElementAsInt32(xmlReader, tagVehiclePaintStage);
            PaintTone = XmlUtility.ReadOptionalElementAsInt32(xmlReader, tagVehiclePaintTone);
            ProductionMonth = XmlUtility.ReadOptionalElementAsInt32(xmlReader, tagVehicleProductionMonth);
            ProductionYear = XmlUtility.ReadOptionalElementAsInt32(xmlReader, tagVehicleProductionYear);
            TrimCode = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleTrimCode);
            TrimColor = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleTrimColor);
            Type = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleType);
            Vin = XmlUtility.ReadOptionalElement(xmlReader, tagVehicleVin);
            // Year is the last element of the vehicle group, matching the end of WriteVehicleXml.
            Year = XmlUtility.ReadOptionalElementAsInt32(xmlReader, tagVehicleYear);
        }

        #endregion read

        #endregion xml stuff
    }
}
