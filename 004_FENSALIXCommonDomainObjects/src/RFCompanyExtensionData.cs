namespace FENSALIX.Common.DomainObjects
{
    using System.Collections.Generic;
    using System.Xml;

    using FENSALIX.Framework;
    using FENSALIX.Framework.Security;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// Extended <see cref="User"/> information to store and manage the specifics required by RF.
    /// </summary>
    public sealed class RFCompanyExtensionData : XmlConvertableBase
    {
        /// <summary>
        /// XML element and attribute names.
        /// </summary>
        public class XmlTag
        {
            /// <summary>
            /// Element names for the company data; ReadXml reads the elements in a different order
            /// from the one these constants are listed in.
            /// </summary>
            public const string Root = "rfCompanyExtensionData";

            public const string RfIdentifier = "rfIdentifier";
            public const string RfDataStorageKey = "rfDataStorageKey";
            public const string RfCanSubmitFeedback = "rfCanSubmitFeedback";
            public const string RfNewAgreementExists = "rfNewAgreementExists";
            public const string RfLocations = "rfLocations";
            public const string LocationCode = "locationCode";
            public const string RFLocationsWithIncompleteFirstUseSections = "rfLocationsWithIncompleteFirstUseSections";
            public const string RfActiveAgreementTypes = "rfActiveAgreementTypes";
            public const string AgreementTypeCode = "agreementTypeCode";
            public const string HasArchivedWorkfiles = "hasArchivedWorkfiles";
            public const string CompanyDashboard = "companyDashboard";
            public const string CompanyType = "companyType";
        }
        


        /// <summary>
        /// Initializes a new instance of the <see cref="RFCompanyExtensionData"/> class.
        /// </summary>
        public RFCompanyExtensionData()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RFCompanyExtensionData"/> class.
        /// </summary>
        /// <param name="rfIdentifier">The rf identifier.</param>
        /// <param name="dataStorageKey">The data storage key.</param>
        /// <param name="canSubmitFeedback">if set to <c>true</c> [can submit feedback].</param>
        /// <param name="newAgreementExists">if set to <c>true</c> [new agreement exists].</param>
        /// <param name="locations">The locations.</param>
        /// <param name="locationsWithIncompleteFirstUseSections">The locations with incomplete first use sections.</param>
        /// <param name="activeAgreementTypes">The active agreement types.</param>
        /// <param name="hasArchivedWorkfiles">if set to <c>true</c> [has archived workfiles].</param>
        /// <param name="companyType">Type of the company.</param>
        public RFCompanyExtensionData(
            int rfIdentifier,
            string dataStorageKey,
            bool canSubmitFeedback,
            bool newAgreementExists,
            Location[] locations,
            string[] locationsWithIncompleteFirstUseSections,
            string[] activeAgreementTypes,
            bool hasArchivedWorkfiles,
            CompanyDashboard dashboard,
            byte? companyType
            )
        {
            // Only the data storage key and the three arrays are checked; the dashboard and
            // company type may be null.
            this.RfIdentifier = rfIdentifier;
            this.CanSubmitFeedback = canSubmitFeedback;
            this.NewAgreementExists = newAgreementExists;
            // The data storage key must be neither null nor empty.
            Asserter.AssertIsNotNullOrEmptyString("dataStorageKey", dataStorageKey);
            this.DataStorageKey = dataStorageKey;
            // Empty arrays are accepted; only null is rejected, so the XML list writers always get
            // an array.
            Asserter.AssertIsNotNull("locations", locations);
            this.Locations = locations;
            Asserter.AssertIsNotNull("locationsWithIncompleteFirstUseSections", locationsWithIncompleteFirstUseSections);
            this.LocationsWithIncompleteFirstUseSections = locationsWithIncompleteFirstUseSections;
            Asserter.AssertIsNotNull("activeAgreementTypes", activeAgreementTypes);
            this.ActiveAgreementTypes = activeAgreementTypes;
            this.HasArchivedWorkfiles = hasArchivedWorkfiles;
            this.Dashboard = dashboard;
            this.CompanyType = companyType;
        }

        /// <summary>
        /// Gets the rf identifier.
        /// </summary>
        /// <value>The rf identifier.</value>
        public int RfIdentifier { get; private set; }

        /// <summary>
        /// Gets the data storage key.
        /// </summary>
        /// <value>The data storage key.</value>
        public string DataStorageKey { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance can submit feedback.
        /// </summary>
        /// <value><c>true</c> if this instance can submit feedback; otherwise, <c>false</c>.</value>
        public bool CanSubmitFeedback { get; private set; }

        /// <summary>
        /// Gets a value indicating whether [new agreement exists].
        /// </summary>
        /// <value><c>true</c> if [new agreement exists]; otherwise, <c>false</c>.</value>
        public bool NewAgreementExists { get; private set; }

        /// <summary>
        /// Gets the locations.
        /// </summary>
        /// <value>The locations.</value>
        public Location[] Locations { get; private set; }

        /// <summary>
        /// Gets the locations with incomplete first use sections.
        /// </summary>
        /// <value>The locations with incomplete first use sections.</value>
        public string[] LocationsWithIncompleteFirstUseSections { get; private set; }

        /// <summary>
        /// Gets the active agreement types.
        /// </summary>
        /// <value>The active agreement types.</value>
        public string[] ActiveAgreementTypes { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance has archived workfiles.
        /// </summary>
        /// <value><c>true</c> if this instance has archived workfiles; otherwise, <c>false</c>.</value>
        public bool HasArchivedWorkfiles { get; private set; }

        /// <summary>
        /// Gets or sets the dashboard.
        /// </summary>
        /// <value>The dashboard.</value>
        public CompanyDashboard Dashboard { get; set; }

        /// <summary>
        /// Gets or sets Type of the company.
        /// </summary>
        /// <value>The type of the company.</value>
        public byte? CompanyType { get; set; }

        /// <summary>
        /// Gets the XML root tag.
        /// </summary>
        /// <value>The XML root tag.</value>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Gets the name of the root xml tag.
        /// </summary>
        /// <value>The name of the root xml tag.</value>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the XML from the specified reader, which is expected to be positioned at the start of the expected element.
        /// The method is standalone, in that it reads the start and end elements for its contents.
        /// </summary>
        /// <param name="xmlReader">The xml reader.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The read order must match WriteXml: identifier, the two flags, storage key, the
            // three lists, archived flag, dashboard, company type.
            RfIdentifier = xmlReader.ReadRequiredElementAsInt32(XmlTag.RfIdentifier);
            CanSubmitFeedback = xmlReader.ReadRequiredElementAsBoolean(XmlTag.RfCanSubmitFeedback);
            NewAgreementExists = xmlReader.ReadRequiredElementAsBoolean(XmlTag.RfNewAgreementExists);
            DataStorageKey = xmlReader.ReadRequiredElement(XmlTag.RfDataStorageKey);

            // The lists are gathered into Lists and then turned into arrays, so after reading an
            // empty list gives an empty array, not null.
            List<Location> locationList = new List<Location>();
            xmlReader.ReadFullXml(locationList, XmlTag.RfLocations);
            Locations = locationList.ToArray();

            List<string> locationsWithIncompleteFirstUseSectionList = new List<string>();
            // The item name here is a literal with the same text as LocationCode; WriteXml uses
            // the same literal, and changing one without the other breaks reading back.
            xmlReader.ReadFullXml(locationsWithIncompleteFirstUseSectionList, XmlTag.RFLocationsWithIncompleteFirstUseSections, "locationCode");
            LocationsWithIncompleteFirstUseSections = locationsWithIncompleteFirstUseSectionList.ToArray();

            List<string> activeAgreementTypeList = new List<string>();
            xmlReader.ReadFullXml(activeAgreementTypeList, XmlTag.RfActiveAgreementTypes, XmlTag.AgreementTypeCode);
            ActiveAgreementTypes = activeAgreementTypeList.ToArray();

            HasArchivedWorkfiles = xmlReader.ReadRequiredElementAsBoolean(XmlTag.HasArchivedWorkfiles);

            // The dashboard and company type are optional and come back null when absent, matching
            // the optional writes in WriteXml.
            Dashboard = xmlReader.ReadOptionalElement<CompanyDashboard>();

            CompanyType = xmlReader.ReadOptionalElementAsByte(XmlTag.CompanyType);
        }

        /// <summary>
        /// Writes the XML of this object to the specified xml writer.
        /// The method should be standalone, in that it writes the start and end elements for its contents.
        /// </summary>
        /// <param name="xmlWriter">The xml writer.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RfIdentifier, RfIdentifier);
            xmlWriter.WriteRequiredElement(XmlTag.RfCanSubmitFeedback, CanSubmitFeedback);
            xmlWriter.WriteRequiredElement(XmlTag.RfNewAgreementExists, NewAgreementExists);
            xmlWriter.WriteRequiredElement(XmlTag.RfDataStorageKey, DataStorageKey);
            xmlWriter.WriteFullXml(Locations, XmlTag.RfLocations);
            // Each incomplete-location code is written as its own locationCode item inside the
            // list element.
            xmlWriter.WriteFullXml(LocationsWithIncompleteFirstUseSections, XmlTag.RFLocationsWithIncompleteFirstUseSections, "locationCode");
            xmlWriter.WriteFullXml(ActiveAgreementTypes, XmlTag.RfActiveAgreementTypes, XmlTag.AgreementTypeCode);
            xmlWriter.WriteRequiredElement(XmlTag.HasArchivedWorkfiles, HasArchivedWorkfiles);
            xmlWriter.WriteOptionalElement(Dashboard);
            // A null company type writes no element, and ReadXml then reads it back as null.
            xmlWriter.WriteOptionalElement(XmlTag.CompanyType, CompanyType);

        }
    }
}
