using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Search Criteria that is used in the MDM Customer Search
    /// </summary>
    public class CustomerMatchCriteria : XmlConvertableBase
    {

        /// <summary>
        /// Tag names for the match criteria; CompanyName is written under "company", not
        /// "companyName".
        /// </summary>
        private class XmlTag
        {
            public const string Root = "customerMatchCriteria";
            public const string RepairFacilityID = "repairFacilityID";
            public const string ContactID = "contactID";
            public const string LastName = "lastName";
            public const string FirstName = "firstName";
            public const string Company = "company";
            public const string PrimaryPhone = "primaryPhone";
            public const string SecondaryPhone = "secondaryPhone";
        }

        #region Properties

        /// <summary>
        /// (Optional) Repair Facility used to access MDM.
        /// </summary>
        public Nullable<int> RepairFacilityID { get; set; }

        /// <summary>
        /// (Optional) If this is set is will look for any other contact matches.
        /// </summary>
        public Nullable<int> ContactID { get; set; }

        /// <summary>
        /// (Optional) Last name of the customer
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// (Optional) First name of the customer
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// (Optional) Company name of the customer
        /// </summary>        
        public string CompanyName { get; set; }

        /// <summary>
        /// (Optional) The primary phone of the customer
        /// </summary>        
        public string PrimaryPhone { get; set; }

        /// <summary>
        /// (Optional) The secondary phone of the customer
        /// </summary>        
        public string SecondaryPhone { get; set; }


        /// <summary>
        /// IsEmpty looks only at the name and phone strings; a criteria holding just
        /// RepairFacilityID or ContactID still counts as empty.
        /// </summary>
        public bool IsEmpty
        {
            get { return string.IsNullOrEmpty(LastName)
                         && string.IsNullOrEmpty(FirstName)
                         && string.IsNullOrEmpty(CompanyName)
                         && string.IsNullOrEmpty(PrimaryPhone)
                         && string.IsNullOrEmpty(SecondaryPhone); }
        }
        #endregion

        #region XmlConvertableBase Implementations

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Every element is optional, so a root with no children reads back as all nulls.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            RepairFacilityID = xmlReader.ReadOptionalElementAsInt32(XmlTag.RepairFacilityID);
            ContactID = xmlReader.ReadOptionalElementAsInt32(XmlTag.ContactID);
            LastName = xmlReader.ReadOptionalElement(XmlTag.LastName);
            FirstName = xmlReader.ReadOptionalElement(XmlTag.FirstName);
            CompanyName = xmlReader.ReadOptionalElement(XmlTag.Company);
            PrimaryPhone = xmlReader.ReadOptionalElement(XmlTag.PrimaryPhone);
            SecondaryPhone = xmlReader.ReadOptionalElement(XmlTag.SecondaryPhone);
        }

        /// <summary>
        /// Null values are passed to WriteOptionalElement and must come back as null through the
        /// matching optional reads.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteOptionalElement(XmlTag.RepairFacilityID, RepairFacilityID);
            xmlWriter.WriteOptionalElement(XmlTag.ContactID, ContactID);
            xmlWriter.WriteOptionalElement(XmlTag.LastName, LastName);
            xmlWriter.WriteOptionalElement(XmlTag.FirstName, FirstName);
            xmlWriter.WriteOptionalElement(XmlTag.Company, CompanyName);
            xmlWriter.WriteOptionalElement(XmlTag.PrimaryPhone, PrimaryPhone);
            xmlWriter.WriteOptionalElement(XmlTag.SecondaryPhone, SecondaryPhone);
        }
        
        #endregion
    }
}
