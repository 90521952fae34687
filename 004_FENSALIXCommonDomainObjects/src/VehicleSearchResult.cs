/*
 * Carries the fields of a vehicle lookup, together with a first and last name, as a flat set of
 * optional values. ReadXml and WriteXml move every property to and from one child element each,
 * named by the private XmlTag class and kept in one fixed order. Populate then transfers the
 * vehicle fields onto a Vehicle instance and leaves the two name fields behind. Every value is a
 * string or a nullable type, so any of them may be empty on the object.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents a vehicle that has been searched for and may or may not exist in the FENSALIX.
    /// </summary>
    public class VehicleSearchResult : XmlConvertableBase
    {
        #region Properties

        /// <summary>
        /// Stored and serialized with the vehicle data, but Populate does not copy these two onto a
        /// Vehicle.
        /// </summary>
        public string FirstName { get; set; }
        public string LastName { get; set; }

        #region IVehicle properties

        public string Vin { get; set; }
        /// <summary>
        /// Nullable so an unknown year can be held as null instead of a made-up number such as
        /// zero; the XML read and write treat it as a 16-bit integer.
        /// </summary>
        public short? Year { get; set; }
        public string LicensePlate { get; set; }
        public string LicenseState { get; set; }
        public string Options { get; set; }
        public string ExteriorColor { get; set; }
        public string InteriorColor { get; set; }
        public string PaintCode { get; set; }
        /// <summary>
        /// Nullable 32-bit readings; MileageIn and MileageOut are independent, and nothing here
        /// checks that one is not below the other.
        /// </summary>
        public int? MileageIn { get; set; }
        public int? MileageOut { get; set; }

        public System.DateTime? ProductionDate { get; set; }

        #endregion IVehicle properties

        #region ITypeCode and IVehicleHeader properties

        /// <summary>The code returned from the code sentence, ex. "PRT15319BAmh"</summary>
        public string TypeCode { get; set; }
        public string MakeName { get; set; }
        public string ModelName { get; set; }
        public string BodyStyleName { get; set; }
        public string EngineName { get; set; }

        #endregion ITypeCode and IVehicleHeader properties

        #endregion Properties

        #region Public methods

        /// <summary>
        /// Overwrites each vehicle field on the target with this object's value, nulls included, so
        /// a field left empty here clears the matching one on the vehicle. FirstName and LastName
        /// are not transferred. A null vehicle raises NullReferenceException at the first
        /// assignment.
        /// </summary>
        public void Populate(Vehicle vehicle)
        {
            vehicle.Vin = this.Vin;
            vehicle.Year = this.Year;
            vehicle.LicensePlate = this.LicensePlate;
            vehicle.LicenseState = this.LicenseState;
            vehicle.Options = this.Options;
            vehicle.ExteriorColor = this.ExteriorColor;
            vehicle.InteriorColor = this.InteriorColor;
            vehicle.PaintCode = this.PaintCode;
            vehicle.MileageIn = this.MileageIn;
            vehicle.MileageOut = this.MileageOut;
            vehicle.ProductionDate = this.ProductionDate;
            vehicle.TypeCode = this.TypeCode;
            vehicle.MakeName = this.MakeName;
            vehicle.ModelName = this.ModelName;
            vehicle.BodyStyleName = this.BodyStyleName;
            vehicle.EngineName = this.EngineName;
        }

        #region IConvertableXml methods

        /// <summary>
        /// Static form of the root element name, for callers that need it without an instance; the
        /// instance override below returns the same value.
        /// </summary>
        public static string XmlRoot { get { return XmlTag.Root; } }

        public override string XmlTagRoot { get { return XmlTag.Root; } }

        /// <summary>
        /// Reads the properties in the same order WriteXml writes them. XmlReader only moves
        /// forward, so a field added to one method must go to the same place in the other.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            this.FirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.FirstName);
            this.LastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LastName);
            this.Vin = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Vin);
            // The typed reads follow the property types: Int16 for the year, Int32 for both
            // mileages and DateTime for the production date.
            this.Year = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.Year);
            this.LicensePlate = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LicensePlate);
            this.LicenseState = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LicenseState);
            this.Options = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Options);
            this.ExteriorColor = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ExteriorColor);
            this.InteriorColor = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InteriorColor);
            this.PaintCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.PaintCode);
            this.MileageIn = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.MileageIn);
            this.MileageOut = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.MileageOut);
            this.ProductionDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ProductionDate);
            this.TypeCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.TypeCode);
            this.MakeName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.MakeName);
            this.ModelName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ModelName);
            this.BodyStyleName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.BodyStyleName);
            this.EngineName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.EngineName);
        }

        /// <summary>
        /// Writes each property as its own child element through WriteOptionalElement, including
        /// the nullable numbers and date, in the order ReadXml expects.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FirstName, this.FirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LastName, this.LastName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Vin, this.Vin);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Year, this.Year);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LicensePlate, this.LicensePlate);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LicenseState, this.LicenseState);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Options, this.Options);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ExteriorColor, this.ExteriorColor);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InteriorColor, this.InteriorColor);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PaintCode, this.PaintCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MileageIn, this.MileageIn);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MileageOut, this.MileageOut);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ProductionDate, this.ProductionDate);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TypeCode, this.TypeCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MakeName, this.MakeName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ModelName, this.ModelName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.BodyStyleName, this.BodyStyleName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EngineName, this.EngineName);
        }

        #endregion IConvertableXml methods

        #endregion Public methods

        /// <summary>
        /// Element names for the XML form. Changing one changes both the XML this class writes and
        /// the element it looks for when reading.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "vehicleSearchResult";
            public const string FirstName = "firstName";
            public const string LastName = "lastName";
            public const string Vin = "vin";
            public const string Year = "year";
            public const string LicensePlate = "licensePlate";
            public const string LicenseState = "licenseState";
            public const string Options = "options";
            public const string ExteriorColor = "exteriorColor";
            public const string InteriorColor = "interiorColor";
            public const string PaintCode = "paintCode";
            public const string MileageIn = "mileageIn";
            public const string MileageOut = "mileageOut";
            public const string ProductionDate = "productionDate";
            public const string TypeCode = "typeCode";
            public const string MakeName = "makeName";
            public const string ModelName = "modelName";
            public const string BodyStyleName = "bodyStyleName";
            public const string EngineName = "engineName";
        }
    }
}
