/*
 * Carries optional repair-facility search filters and maps them to and from a
 * <repairFacilitySearchCriteria> element. Each of the five filters is read and written with the
 * optional-element helpers, in the order name, repairerName, licenseNumber, companyID,
 * externalMailboxID, so callers can set any subset. The class is sealed, so this element layout
 * cannot be extended through subclassing.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class RepairFacilitySearchCriteria : XmlConvertableBase
    {
        #region Types

        private static class XmlTag
        {
            public const string Root = "repairFacilitySearchCriteria";
            public const string Name = "name";
            public const string RepairerName = "repairerName";
            public const string LicenseNumber = "licenseNumber";
            public const string CompanyID = "companyID";
            public const string ExternalMailboxID = "externalMailboxID";
        }

        #endregion

        #region Properties

        public string Name { get; set; }
        public string RepairerName { get; set; }
        public string LicenseNumber { get; set; }
        /// <summary>
        /// Nullable, so "no company filter" is distinct from a company ID of 0; it is read with
        /// ReadOptionalElementAsInt32.
        /// </summary>
        public int? CompanyID { get; set; }
        public string ExternalMailboxID { get; set; }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        #endregion

        #region XmlConvertableBase Implementations

        public override void ReadXml(XmlReader xmlReader)
        {
            Name = xmlReader.ReadOptionalElement(XmlTag.Name);
            RepairerName = xmlReader.ReadOptionalElement(XmlTag.RepairerName);
            LicenseNumber = xmlReader.ReadOptionalElement(XmlTag.LicenseNumber);
            CompanyID = xmlReader.ReadOptionalElementAsInt32(XmlTag.CompanyID);
            ExternalMailboxID = xmlReader.ReadOptionalElement(XmlTag.ExternalMailboxID);
        }

        /// <summary>
        /// Writes in the same order ReadXml reads, so both lists must change together when a filter
        /// is added.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteOptionalElement(XmlTag.Name, Name);
            xmlWriter.WriteOptionalElement(XmlTag.RepairerName, RepairerName);
            xmlWriter.WriteOptionalElement(XmlTag.LicenseNumber, LicenseNumber);
            xmlWriter.WriteOptionalElement(XmlTag.CompanyID, CompanyID);
            xmlWriter.WriteOptionalElement(XmlTag.ExternalMailboxID, ExternalMailboxID);
        }
        #endregion
    }
}
