/*
 * Holds the filters for a dispatch search and converts them to and from XML. ReadXml and WriteXml
 * visit the elements in the same fixed order, and each read looks only at the reader's current
 * element, so changing the order on one side alone breaks round trips. On read, flags missing from
 * the input fall back to false or 0 and lists fall back to empty. The page number is written
 * through a helper that is given the version number together with 47.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The criteria used to search for dispatches.
    /// </summary>
    public class DispatchSearchCriteria : XmlVersionConvertableBase
    {
        /// <summary>
        /// These names set the element names on both sides, so renaming a constant changes the XML
        /// format itself.
        /// </summary>
        public static class XmlTag
        {
            public const string Root = "dispatchSearchCriteria";
            public const string GetRepairFacilityGroupList = "getRepairFacilityGroupList";
            public const string SettingLastModifiedDateTime = "settingLastModifiedDateTime";
            public const string RepairFacilityGroupID = "repairFacilityGroupID";
            public const string RepairFacilityID = "repairFacilityID";
            public const string InsuranceCompany = "insuranceCompany";
            public const string ClaimNumber = "claimNumber";
            public const string OwnerLastName = "ownerLastName";
            public const string GetRepairFacilityCarrierList = "getRepairFacilityCarrierList";
            public const string CarrierCodes = "carrierCodes";
            public const string IsCarrierNotSet = "isCarrierNotSet";
            public const string AnyCarrier = "anyCarrier";
            public const string CallCount = "callCount";
            public const string CallCountOrMore = "callCountOrMore";
            public const string StatusID = "statusID";
            public const string OwnerPhone = "ownerPhone";
            public const string PageNumber = "pageNumber";
        }
        /// <summary>
        /// The only element ReadXml reads as required; every other element is read as optional.
        /// </summary>
        public bool GetRepairFacilityGroupList { get; set; }
        public DateTime? SettingLastModifiedDateTime { get; set; }
        public long? RepairFacilityGroupID { get; set; }
        public int? RepairFacilityID { get; set; }
        public string InsuranceCompany { get; set; }
        public List<string> CarrierCodes { get; set; }
        public bool? IsCarrierNotSet { get; set; }
        public bool? AnyCarrier { get; set; }
        public string ClaimNumber { get; set; }
        public string OwnerLastName { get; set; }
        public bool GetRepairFacilityCarrierList { get; set; }
        /// <summary>
        /// ReadXml always replaces this with a new list, so a list assigned before reading is
        /// discarded.
        /// </summary>
        public List<int> CallCount { get; set; }
        public int? CallCountOrMore { get; set; }
        public int? StatusID { get; set; }
        public string OwnerPhone { get; set; }
        /// <summary>
        /// Zero when the page number element is absent from the input.
        /// </summary>
        public int PageNumber { get; set; }

        /// <summary>
        /// Names the root element of this object's XML.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

		/// <exception cref="XmlReadException">Error reading xml.</exception>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Read first because WriteXml writes it first; the reader must be on this element or
            // the read fails.
            GetRepairFacilityGroupList = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.GetRepairFacilityGroupList);
            SettingLastModifiedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.SettingLastModifiedDateTime);
            RepairFacilityGroupID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RepairFacilityGroupID);
            RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            InsuranceCompany = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompany);
            ClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ClaimNumber);
            OwnerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerLastName);
            // WriteXml always writes this element, but the read is optional so input without it
            // still parses.
            bool? getRepairFacilityCarrierList = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.GetRepairFacilityCarrierList);
            // A missing element becomes false; for example, XML that ends the owner name with
            // callCountOrMore next leaves this flag false.
            GetRepairFacilityCarrierList = getRepairFacilityCarrierList != null ? getRepairFacilityCarrierList.Value : false;
            // The list is created before the name check, so after a read CallCount is never null:
            // it is empty when no callCount element sits at this position.
            CallCount = new List<int>();
            // The collection is read only when the reader is on its element; otherwise reading
            // moves on to callCountOrMore without consuming anything.
            if (xmlReader.Name == XmlTag.CallCount)
            {
                CollectionXmlConverter.ReadXml(xmlReader, CallCount, XmlTag.CallCount);
            }
            CallCountOrMore = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.CallCountOrMore);
            StatusID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.StatusID);
            OwnerPhone = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerPhone);
            // Same pattern as CallCount: always a list after reading, empty when carrierCodes is
            // absent here.
            CarrierCodes = new List<string>();
            if (xmlReader.Name == XmlTag.CarrierCodes)
            {
                CollectionXmlConverter.ReadXml(xmlReader, CarrierCodes, XmlTag.CarrierCodes);
            }
            IsCarrierNotSet = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsCarrierNotSet);
            AnyCarrier = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.AnyCarrier);
            // Read into a nullable first so that absence can be told apart from an explicit 0.
            int? pageNumber = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.PageNumber);
            // A missing page number becomes 0, the same as an explicit 0.
            PageNumber = pageNumber != null ? pageNumber.Value : 0;
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.GetRepairFacilityGroupList, GetRepairFacilityGroupList);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SettingLastModifiedDateTime, SettingLastModifiedDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityGroupID, RepairFacilityGroupID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceCompany, InsuranceCompany);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClaimNumber, ClaimNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerLastName, OwnerLastName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.GetRepairFacilityCarrierList, GetRepairFacilityCarrierList);
            // A null list writes no element, and ReadXml turns that absence into an empty list
            // rather than null, so null does not survive a round trip.
            if (CallCount != null)
            {
                CollectionXmlConverter.WriteXml(xmlWriter, CallCount, XmlTag.CallCount);
            }
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CallCountOrMore, CallCountOrMore);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.StatusID, StatusID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerPhone, OwnerPhone);
            // Like CallCount, a null CarrierCodes is written as nothing and comes back as an empty
            // list.
            if (CarrierCodes != null)
            {
                CollectionXmlConverter.WriteXml(xmlWriter, CarrierCodes, XmlTag.CarrierCodes);
            }
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsCarrierNotSet, IsCarrierNotSet);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AnyCarrier, AnyCarrier);
            // Passes versionNumber and 47 to the version-aware helper; ReadXml accepts input with
            // or without this element and defaults it to 0.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.PageNumber, versionNumber, 47, PageNumber);
        } 
    }
}
