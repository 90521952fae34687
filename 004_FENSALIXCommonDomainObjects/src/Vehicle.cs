/*
 * Holds a vehicle's VIN, decode status, year/make/model description, registration, colours, damage
 * and option details, and serializes them to XML and back. ReadXml and WriteXml walk one fixed
 * element order, so the two methods must change together. Several properties exist only in memory
 * and are never serialized. Most string setters trim the value and then enforce a length rule
 * through Asserter, so those checks apply equally to XML reads, direct assignment and
 * CopyStaticProperties. ProductionDate keeps only its year and month when written.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class Vehicle : XmlVersionConvertableBase, IVehicleHeaderFull
    {
        #region "XML"

        /// <summary>
        /// Gives callers the root name without an instance. The same literal also appears in
        /// XmlTagRoot and XmlTag.Root, so a rename must touch all three.
        /// </summary>
        public static String XmlRoot => "vehicle";

        public override string XmlTagRoot => "vehicle";

        /// <summary>
        /// Element names for the XML form. Declaration order here does not set document order;
        /// ReadXml and WriteXml do, and they handle makeCode before makeName. Both points of impact
        /// use the abbreviated names priPoi and secPoi, and UnrelatedPriorDamageNote uses updNote,
        /// so documents carry these names rather than the property names.
        /// </summary>
        private static class XmlTag
        {
            public const String Root = "vehicle";
            public const String Vin = "vin";
            public const String IsVehicleDecodedFromVin = "isVehicleDecodedFromVin";
            public const String VinDecodeError = "vinDecodeError";
            public const String TypeCode = "typeCode";
            public const String TypeName = "typeName";
            public const String Year = "year";
            public const String MakeName = "makeName";
            public const String MakeCode = "makeCode";
            public const String ModelName = "modelName";
            public const String BodyStyleName = "bodyStyleName";
            public const String EngineName = "engineName";
            public const String MileageIn = "mileageIn";
            public const String MileageOut = "mileageOut";
            public const String ProductionDate = "productionDate";
            public const String FuelIndicator = "fuelIndicator";
            public const String ExteriorColor = "exteriorColor";
            public const String InteriorColor = "interiorColor";
            public const String PaintCode = "paintCode";
            public const String TrimCode = "trimCode";
            public const String LicensePlate = "licensePlate";
            public const String LicenseState = "licenseState";
            public const String LicenseExpirationDate = "licenseExpirationDate";
            public const String Package1 = "package1";
            public const String Package2 = "package2";
            public const String HatNumber = "hatNumber";
            public const String RepairableCondition = "repairableCondition";
            public const String PrimaryPointOfImpact = "priPoi";
            public const String SecondaryPointOfImpact = "secPoi";
            public const String IsDrivable = "isDrivable";
            public const String ImpactNote = "impactNote";
            public const String UpdNote = "updNote";
            public const String EmsOptions = "emsOptions";
            public const String Options = "options";
            public const String FENSALIXRefID = "fensalixRefID";
            public const String MotorChapterID = "motorChapterID";
            public const String VinDecodeMessageID = "vinDecodeMessageID";
        }

        /// <summary>
        /// Consumes elements one after another from the current reader position, in the exact order
        /// WriteXml writes them. Values are assigned through the property setters, so an
        /// over-length colour or note in a document fails the same assertion as a direct
        /// assignment.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            Vin = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Vin);
            // The two decode booleans use the required readers, unlike the optional reads around
            // them.
            IsVehicleDecodedFromVin = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsVehicleDecodedFromVin);
            VinDecodeError = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.VinDecodeError);
            TypeCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.TypeCode);
            TypeName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.TypeName);
            // Year is read as Int16 into a nullable short, so an absent element leaves it null.
            this.Year = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.Year);
            MakeCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.MakeCode);
            MakeName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.MakeName);
            ModelName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ModelName);
            BodyStyleName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.BodyStyleName);
            EngineName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.EngineName);
            MileageIn = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.MileageIn);
            MileageOut = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.MileageOut);
            ProductionDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ProductionDate);
            FuelIndicator = XmlUtility.ReadOptionalElementAsByte(xmlReader, XmlTag.FuelIndicator);
            ExteriorColor = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ExteriorColor);
            InteriorColor = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InteriorColor);
            PaintCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.PaintCode);
            TrimCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.TrimCode);
            LicensePlate = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LicensePlate);
            LicenseState = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LicenseState);
            LicenseExpirationDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.LicenseExpirationDate);
            Package1 = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Package1);
            Package2 = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Package2);
            HatNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.HatNumber);
            RepairableCondition = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairableCondition);
            // Both points of impact are parsed by enum name into nullable PointOfImpact.
            PrimaryPointOfImpact = XmlUtility.ReadOptionalElementAsEnumName<PointOfImpact>(xmlReader, XmlTag.PrimaryPointOfImpact);
            SecondaryPointOfImpact = XmlUtility.ReadOptionalElementAsEnumName<PointOfImpact>(xmlReader, XmlTag.SecondaryPointOfImpact);
            IsDrivable = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsDrivable);
            ImpactNote = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ImpactNote);
            // The updNote element feeds UnrelatedPriorDamageNote, whose setter truncates instead
            // of asserting a length.
            UnrelatedPriorDamageNote = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.UpdNote);
            EmsOptions = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.EmsOptions);
            Options = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Options);
            FENSALIXRefID = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.FENSALIXRefID);
            MotorChapterID = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.MotorChapterID);
            // The message ID is read with the optional reader, while WriteXml sends it through the
            // version-aware writer.
            VinDecodeMessageID = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VinDecodeMessageID);
        }

        /// <summary>
        /// Writes the elements in the same order that ReadXml expects them; optional values are
        /// handed to the optional writer even when null.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Vin, Vin);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsVehicleDecodedFromVin, IsVehicleDecodedFromVin);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VinDecodeError, VinDecodeError);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TypeCode, TypeCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TypeName, TypeName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Year, Year);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MakeCode, MakeCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MakeName, MakeName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ModelName, ModelName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.BodyStyleName, BodyStyleName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EngineName, EngineName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MileageIn, MileageIn);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MileageOut, MileageOut);
            // Normalizes the production date to midnight on the first of its month before writing
            // it; a null date passes through unchanged. For example, 2019-06-17 14:30 is written
            // as 2019-06-01, so the day and time do not survive a round trip. The date is written
            // with XmlDateTimeSerializationMode.Unspecified.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ProductionDate, (ProductionDate == null) ? ProductionDate : new DateTime(((DateTime)ProductionDate).Year, ((DateTime)ProductionDate).Month, 1), XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FuelIndicator, FuelIndicator);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ExteriorColor, ExteriorColor);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InteriorColor, InteriorColor);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PaintCode, PaintCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TrimCode, TrimCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LicensePlate, LicensePlate);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LicenseState, LicenseState);
            // Unlike ProductionDate, the license expiration date is written without normalization,
            // using the same Unspecified mode.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LicenseExpirationDate, LicenseExpirationDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Package1, Package1);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Package2, Package2);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.HatNumber, HatNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairableCondition, RepairableCondition);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PrimaryPointOfImpact, PrimaryPointOfImpact);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SecondaryPointOfImpact, SecondaryPointOfImpact);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsDrivable, IsDrivable);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ImpactNote, ImpactNote);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.UpdNote, UnrelatedPriorDamageNote);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EmsOptions, EmsOptions);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Options, Options);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FENSALIXRefID, FENSALIXRefID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MotorChapterID, MotorChapterID);
            // Passes versionNumber and 39 to the version-aware writer, which decides whether
            // vinDecodeMessageID appears for the requested version.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.VinDecodeMessageID, versionNumber, 39, VinDecodeMessageID);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Trims the value, then asserts it with required set and a 25-character maximum measured
        /// after trimming; "  ABC  " is stored as "ABC". The backing field is assigned only after
        /// the assertion, so a failed assertion leaves the previous VIN in place.
        /// </summary>
        public String Vin
        {
            get { return _vin; }
            set
            {
                var vin = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("VIN", vin, required: true, maxLength: 25);
                _vin = vin;
            }
        }

        /// <summary>
        /// Joins Year, MakeName and ModelName with single spaces: 2015, "M", "N" gives "2015 M N".
        /// string.Format renders null as empty, so a missing year gives " M N".
        /// </summary>
        public String GetDescription()
        {
            return string.Format("{0} {1} {2}", Year, MakeName, ModelName);
        }

        public Boolean IsVehicleDecodedFromVin { get; set; }

        public Boolean VinDecodeError { get; set; }

        /// <summary>
        /// VinMessage is not read or written by the XML methods and is not copied by
        /// CopyStaticProperties. The same holds for ModelCode, ModelNumber, BodyStyleCode,
        /// EngineCode, and every property from MotorSubID onward.
        /// </summary>
        public string VinMessage { get; set; }

        public Int16? VinDecodeMessageID { get; set; }

        public Int16? Year { get; set; }

        public String TypeCode { get; set; }

        public String TypeName { get; set; }

        public String MakeName { get; set; }

        public String MakeCode { get; set; }

        public String ModelName { get; set; }

        public String ModelCode { get; set; }

        public String ModelNumber { get; set; }

        public String BodyStyleName { get; set; }

        public String BodyStyleCode { get; set; }

        public String EngineName { get; set; }

        public String EngineCode { get; set; }

        public Int32? MileageIn { get; set; }

        public Int32? MileageOut { get; set; }

        /// <summary>
        /// Only the year and month survive XML serialization; see WriteXml.
        /// </summary>
        public DateTime? ProductionDate { get; set; }

        public Byte? FuelIndicator { get; set; }

        /// <summary>
        /// Follows Vin's trim-then-assert pattern but does not pass required. Each limit is passed
        /// as maxLength and differs per property: 25 here and for InteriorColor, 15 for PaintCode,
        /// 20 for TrimCode, 10 for LicensePlate, 50 for each package and 16 for HatNumber.
        /// </summary>
        public String ExteriorColor
        {
            get { return _exteriorColor; }
            set
            {
                var exteriorColor = StringUtility.GetTrimmedString(value);
                var maxLength = 25;
                Asserter.AssertIsValidString("ExteriorColor", exteriorColor, maxLength: maxLength);
                _exteriorColor = exteriorColor;
            }
        }

        public String InteriorColor
        {
            get { return _interiorColor; }
            set
            {
                var interiorColor = StringUtility.GetTrimmedString(value);
                var maxLength = 25;
                Asserter.AssertIsValidString("InteriorColor", interiorColor, maxLength: maxLength);
                _interiorColor = interiorColor;
            }
        }

        public String PaintCode
        {
            get { return _paintCode; }
            set
            {
                var paintCode = StringUtility.GetTrimmedString(value);
                var maxLength = 15;
                Asserter.AssertIsValidString("PaintCode", paintCode, maxLength: maxLength);
                _paintCode = paintCode;
            }
        }

        public String TrimCode
        {
            get { return _trimCode; }
            set
            {
                var trimCode = StringUtility.GetTrimmedString(value);
                var maxLength = 20;
                Asserter.AssertIsValidString("TrimCode", trimCode, maxLength: maxLength);
                _trimCode = trimCode;
            }
        }

        public String LicensePlate
        {
            get { return _licensePlate; }
            set
            {
                var licensePlate = StringUtility.GetTrimmedString(value);
                var maxLength = 10;
                Asserter.AssertIsValidString("LicensePlate", licensePlate, maxLength: maxLength);
                _licensePlate = licensePlate;
            }
        }

        /// <summary>
        /// Passes 2 as both minLength and maxLength, so the length check pins the trimmed state
        /// code to exactly two characters.
        /// </summary>
        public String LicenseState
        {
            get { return _licenseState; }
            set
            {
                var licenseState = StringUtility.GetTrimmedString(value);
                var maxLength = 2;
                Asserter.AssertIsValidString("LicenseState", licenseState, minLength: maxLength, maxLength: maxLength);
                _licenseState = licenseState;
            }
        }

        public DateTime? LicenseExpirationDate { get; set; }

        public String Package1
        {
            get { return _package1; }
            set
            {
                var package1 = StringUtility.GetTrimmedString(value);
                var maxLength = 50;
                Asserter.AssertIsValidString("Package1", package1, maxLength: maxLength);
                _package1 = package1;
            }
        }

        public String Package2
        {
            get { return _package2; }
            set
            {
                var package2 = StringUtility.GetTrimmedString(value);
                var maxLength = 50;
                Asserter.AssertIsValidString("Package2", package2, maxLength: maxLength);
                _package2 = package2;
            }
        }

        public String HatNumber
        {
            get { return _hatNumber; }
            set
            {
                var hatNumber = StringUtility.GetTrimmedString(value);
                var maxLength = 16;
                Asserter.AssertIsValidString("HatNumber", hatNumber, maxLength: maxLength);
                _hatNumber = hatNumber;
            }
        }

        /// <summary>
        /// RepairableCondition has no backing field, trimming or length check, unlike the validated
        /// strings around it.
        /// </summary>
        public String RepairableCondition { get; set; }

        public PointOfImpact? PrimaryPointOfImpact { get; set; }

        public PointOfImpact? SecondaryPointOfImpact { get; set; }

        public Boolean? IsDrivable { get; set; }

        /// <summary>
        /// Limited to 1000 characters after trimming. The assertion is labelled "ImpactDamageNote",
        /// so validation messages use that name rather than the property name.
        /// </summary>
        public String ImpactNote
        {
            get { return _impactNote; }
            set
            {
                var impactNote = StringUtility.GetTrimmedString(value);
                var maxLength = 1000;
                Asserter.AssertIsValidString("ImpactDamageNote", impactNote, maxLength: maxLength);
                _impactNote = impactNote;
            }
        }

        /// <summary>
        /// Unlike ImpactNote, the trimmed text goes through StringUtility.Truncate with 1000
        /// instead of an assertion.
        /// </summary>
        public String UnrelatedPriorDamageNote
        {
            get { return _unrelatedPriorDamageNote; }
            set
            {
                var updNote = StringUtility.GetTrimmedString(value);
                _unrelatedPriorDamageNote = StringUtility.Truncate(updNote, 1000);
            }
        }

        /// <summary>
        /// EmsOptions is stored as given, with no trimming or limit, while Options below is
        /// validated.
        /// </summary>
        public String EmsOptions { get; set; }

        /// <summary>
        /// Options allows 2000 characters after trimming, the largest limit on this class.
        /// </summary>
        public String Options
        {
            get { return _options; }
            set
            {
                var options = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("Options", options, maxLength: 2000);
                _options = options;
            }
        }

        /// <summary>
        /// FENSALIXRefID and MotorChapterID are stored as given with no validation.
        /// </summary>
        public String FENSALIXRefID { get; set; }

        public String MotorChapterID { get; set; }

        public String MotorSubID { get; set; }

        public String StandardOptionsString { get; set; }

        public String Region { get; set; }

        public String RegValue { get; set; }

        public string VisReferenceUri { get; set; }

        public string StdVehOptCod { get; set; }

        #endregion
        #region "Methods"

        /// <summary>
        /// Copies a subset of properties onto destination through its setters, so every trim and
        /// assertion runs again on the target. Mileage, fuel indicator, license expiration, type
        /// name, impact and damage fields, notes, EmsOptions, the VIN decode message ID and all
        /// unserialized properties are not copied. A null destination throws on the first
        /// assignment.
        /// </summary>
        public void CopyStaticProperties(Vehicle destination)
        {
            destination.Vin = this.Vin;
            destination.Year = this.Year;
            destination.LicensePlate = this.LicensePlate;
            destination.LicenseState = this.LicenseState;
            destination.ExteriorColor = this.ExteriorColor;
            destination.InteriorColor = this.InteriorColor;
            destination.PaintCode = this.PaintCode;
            destination.TrimCode = this.TrimCode;
            destination.ProductionDate = this.ProductionDate;
            destination.TypeCode = this.TypeCode;
            destination.MakeCode = this.MakeCode;
            destination.MakeName = this.MakeName;
            destination.ModelName = this.ModelName;
            destination.BodyStyleName = this.BodyStyleName;
            destination.EngineName = this.EngineName;
            destination.Package1 = this.Package1;
            destination.Package2 = this.Package2;
            destination.FENSALIXRefID = this.FENSALIXRefID;
            destination.Options = this.Options;
            destination.IsVehicleDecodedFromVin = this.IsVehicleDecodedFromVin;
            destination.MotorChapterID = this.MotorChapterID;
            destination.VinDecodeError = this.VinDecodeError;
        }
        #endregion
        #region "Private variables"
        /// <summary>
        /// Backing fields for the validated properties. Writing them directly skips the trimming
        /// and length checks in the setters.
        /// </summary>
        private String _vin;
        private String _exteriorColor;
        private String _interiorColor;
        private String _paintCode;
        private String _trimCode;
        private String _licensePlate;
        private String _licenseState;
        private String _package1;
        private String _package2;
        private String _hatNumber;
        private String _impactNote;
        private String _unrelatedPriorDamageNote;
        private String _options;
        #endregion
    }

}
