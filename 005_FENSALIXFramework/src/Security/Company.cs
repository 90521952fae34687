/*
 * Holds one company's locations, modules, agreement types and flags, and turns them to and from
 * XML through XmlConvertableBase. Locations are kept twice: a list fixes the order that is
 * returned and written, and a dictionary by code serves lookups, both holding the same Location
 * objects. Getters hand out new arrays from ToArray, so callers can't change the internal lists,
 * though the elements are shared. ReadXml replaces what the constructor stored and must meet
 * elements in exactly the order WriteXml emits them, because the reader only moves forward.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Principal;
using System.Xml;
using FENSALIX.Framework.Patterns;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Framework.Security
{
    /// <summary>
    /// A collection of structures representing locations that make up a company.
    /// </summary>
    [DebuggerDisplay("Company: {Name}")]
    public class Company : XmlConvertableBase
    {
        /// <summary>
        /// Extra named values set through SetPropertyValue; neither WriteXml nor ReadXml touches
        /// this bag, so its contents don't survive an XML round trip.
        /// </summary>
        private PropertyBag _additionalProperties = new PropertyBag();

        /// <summary>
        /// Every collection argument is copied into a new list or dictionary, so later changes by
        /// the caller don't reach this instance. The dictionary keys are taken as given, whereas
        /// ReadXml rebuilds them from each location's Code.
        /// </summary>
        public Company(long externalCompanyID, string name, string dataStorageKey, bool canSubmitFeedback, bool newAgreementExists, IDictionary<string, Location> locationDictionary, IEnumerable<DependentCabModule> moduleList,
            IEnumerable<string> locationsWithIncompleteFirstUseSections, IEnumerable<string> activeAgreementTypes, bool hasArchivedWorkfiles, byte? companyType)
        {
            Asserter.AssertIsNotNull("Name", name);
            Asserter.AssertIsNotNull("DataStorageKey", dataStorageKey);
            Asserter.AssertIsNotNull("locationDictionary", locationDictionary);
            Asserter.AssertIsNotNull("locationsWithIncompleteFirstUseSections", locationsWithIncompleteFirstUseSections);
            Asserter.AssertIsNotNull("activeAgreementTypes", activeAgreementTypes);

            this.ExternalCompanyID = externalCompanyID;
            Name = name;
            DataStorageKey = dataStorageKey;
            CanSubmitFeedback = canSubmitFeedback;
            NewAgreementExists = newAgreementExists;
            _moduleList = new List<DependentCabModule>(moduleList);
            _locationDictionary = new Dictionary<string, Location>(locationDictionary);
            // Built from the caller's dictionary values, so Locations and WriteXml follow that
            // dictionary's enumeration order.
            _locationList = new List<Location>(locationDictionary.Values);
            _locationsWithIncompleteFirstUseSections = new List<string>(locationsWithIncompleteFirstUseSections);
            _activeAgreementTypes = new List<string>(activeAgreementTypes);
            HasArchivedWorkfiles = hasArchivedWorkfiles;
            CompanyType = companyType;
        }

        /// <summary>
        /// This is the unique code for the company in the source application.  
        /// </summary>
        public long ExternalCompanyID { get; private set; }

        /// <summary>
        /// This is the name of the company.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// This is the name of the data storage container associated with this company in the document management system.
        /// </summary>
        public string DataStorageKey { get; private set; }

        public bool CanSubmitFeedback { get; private set; }

        public bool NewAgreementExists { get; private set; }

        public Location[] Locations
        {
            // A fresh array on each call; adding or removing entries in it leaves the company
            // unchanged, but the Location objects in it are the same ones.
            get { return _locationList.ToArray(); }
        }

        public bool CheckLocationExists(String locationCode)
        {
            return _locationDictionary.ContainsKey(locationCode);
        }

        public Location GetLocation(string locationCode)
        {
            // The dictionary indexer throws KeyNotFoundException for an unknown code; call
            // CheckLocationExists first when the code may be absent.
            return _locationDictionary[locationCode];
        }

        /// <summary>
        /// Looks up each code in turn and keeps the caller's order. A repeated code yields the same
        /// Location twice, an empty collection gives an empty array, and any unknown code throws
        /// KeyNotFoundException before anything is returned.
        /// </summary>
        public Location[] GetLocations(ICollection<string> locationCodes)
        {
            List<Location> results = new List<Location>();

            foreach (String locationCode in locationCodes)
            {
                results.Add(_locationDictionary[locationCode]);
            }

            return results.ToArray();
        }

        /// <summary>
        /// Drops every module whose Name equals moduleName, then strips that name from the
        /// dependency lists of the modules that remain. For example, with A depending on B and C,
        /// RemoveModule("B") removes B and leaves A depending only on C; an unknown name changes
        /// nothing.
        /// </summary>
        public void RemoveModule(string moduleName)
        {
            _moduleList.RemoveAll(x => x.Name == moduleName);

            foreach (var module in _moduleList)
            {
                module.RemoveDependentModule(moduleName);
            }
        }

        public DependentCabModule[] Modules
        {
            get { return _moduleList.ToArray(); }
        }

        public String[] LocationsWithIncompleteFirstUseSections
        {
            get { return _locationsWithIncompleteFirstUseSections.ToArray(); }
        }

        public String[] ActiveAgreementTypes
        {
            get { return _activeAgreementTypes.ToArray(); }
        }

        public bool IsAgreementActive(String agreementTypeCode)
        {
            // List.Contains uses default string equality, which is ordinal and case-sensitive, so
            // codes differing only in case count as different agreement types.
            return _activeAgreementTypes.Contains(agreementTypeCode);
        }

        public bool HasArchivedWorkfiles { get; private set; }

        public byte? CompanyType { get; private set; }

        public T GetPropertyValue<T>(string propertyName)
        {
            return _additionalProperties.GetValueOrDefault<T>(propertyName);
        }

        public void SetPropertyValue<T>(string propertyName, T value)
        {
            _additionalProperties.SetValue(propertyName, value);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Location> _locationList;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dictionary<string, Location> _locationDictionary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<DependentCabModule> _moduleList;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<string> _locationsWithIncompleteFirstUseSections;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> _activeAgreementTypes;

        #region IXmlConvertable Members

        public static string XmlTagRootName
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public static class XmlTag
        {
            public const string Root = "company";
            public const string ExternalCompanyID = "externalCompanyID";
            public const string Name = "name";
            public const string DataStorageKey = "dataStorageKey";
            public const string CanSubmitFeedback = "canSubmitFeedback";
            public const string NewAgreementExists = "newAgreementExists";
            public const string LocationList = "locationList";
            public const string CabModules = "cabModules";
            public const string LocationsWithIncompleteFirstUseSections = "lcationsWithIncompleteFirstUseSections";
            public const string ActiveAgreementTypes = "activeAgreementTypes";
            public const string HasArchivedWorkfiles = "hasArchivedWorkfiles";
            public const string CompanyType = "companyType";
        }

        /// <summary>
        /// Fills this instance from the reader in the same element order WriteXml writes, replacing
        /// the constructor's contents. Changing the order in only one of the two methods breaks the
        /// round trip.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            #region Read from stream

            this.ExternalCompanyID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ExternalCompanyID);
            Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
            DataStorageKey = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DataStorageKey);
            CanSubmitFeedback = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.CanSubmitFeedback);
            NewAgreementExists = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.NewAgreementExists);

            _locationList = new List<Location>();
            _locationDictionary = new Dictionary<string, Location>();
            // The dictionary is rebuilt from each location's Code; Dictionary.Add throws
            // ArgumentException if two locations in the XML share a code.
            CollectionXmlConverter.ReadFullXml(xmlReader, _locationList, XmlTag.LocationList);
            foreach (var location in _locationList)
            {
                _locationDictionary.Add(location.Code, location);
            }
            _moduleList = new List<DependentCabModule>();
            CollectionXmlConverter.ReadFullXml(xmlReader, _moduleList, XmlTag.CabModules);

            // This list is readonly, so it is cleared and refilled in place, while the other
            // collections are replaced with new lists.
            _locationsWithIncompleteFirstUseSections.Clear();
            CollectionXmlConverter.ReadFullXml(xmlReader, _locationsWithIncompleteFirstUseSections, XmlTag.LocationsWithIncompleteFirstUseSections, "location");

            _activeAgreementTypes = new List<String>();
            CollectionXmlConverter.ReadFullXml(xmlReader, _activeAgreementTypes, XmlTag.ActiveAgreementTypes, "agreement");

            HasArchivedWorkfiles = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.HasArchivedWorkfiles);

            var sCompanyType = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CompanyType);
            // A missing or empty element gives null; otherwise the text must parse as 0 to 255, so
            // "7" gives 7, while "300" throws OverflowException and "x" throws FormatException.
            CompanyType = string.IsNullOrEmpty(sCompanyType) ? (byte?)null : Convert.ToByte(sCompanyType);

            #endregion
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Writes from the private lists and properties in the order ReadXml expects;
            // CompanyType goes through the optional writer as the counterpart of the
            // ReadOptionalElement call that reads it back.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ExternalCompanyID, this.ExternalCompanyID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, Name);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DataStorageKey, DataStorageKey);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CanSubmitFeedback, CanSubmitFeedback);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.NewAgreementExists, NewAgreementExists);
            CollectionXmlConverter.WriteFullXml(xmlWriter, _locationList, XmlTag.LocationList);
            CollectionXmlConverter.WriteFullXml(xmlWriter, _moduleList, XmlTag.CabModules);
            CollectionXmlConverter.WriteFullXml(xmlWriter, _locationsWithIncompleteFirstUseSections, XmlTag.LocationsWithIncompleteFirstUseSections, "location");
            CollectionXmlConverter.WriteFullXml(xmlWriter, _activeAgreementTypes, XmlTag.ActiveAgreementTypes, "agreement");
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.HasArchivedWorkfiles, HasArchivedWorkfiles);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CompanyType, CompanyType);
        }

        #endregion
    }
}
