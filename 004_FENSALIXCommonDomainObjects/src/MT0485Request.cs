/*
 * Bundles an insurance review with the status-check override flag, a claim number and a repair
 * facility ID for message type 485, and maps them to XML. The review is serialized first as its
 * own full element, followed by the three plain elements, and ReadXml consumes them in that exact
 * order. InsuranceReview and OverrideStatusCheck have private setters, so only the constructor or
 * ReadXml can set them.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Request object from MT ID 485.
    /// Copy insurance review to central site
    /// </summary>
    public class MT0485Request : XmlVersionConvertableBase
    {
        public MT0485Request()
        {
        }

        public MT0485Request(RepairOrderInsuranceReview insuranceReview, bool overrideStatusCheck, string claimNumber, int repairFacilityID)
        {
            InsuranceReview = insuranceReview;
            OverrideStatusCheck = overrideStatusCheck;
            ClaimNumber = claimNumber;
            RepairFacilityID = repairFacilityID;
        }

        public RepairOrderInsuranceReview InsuranceReview { get; private set; }        

        public bool OverrideStatusCheck { get; private set; }

        public string ClaimNumber { get; set; }

        public int RepairFacilityID { get; set; }

        #region XML Conversion

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            // A new review object is created on every read and fills itself from the reader before
            // the flag, claim number and facility ID are read.
            InsuranceReview = new RepairOrderInsuranceReview();
            InsuranceReview.ReadFullXml(xmlReader, versionNumber);

            OverrideStatusCheck = xmlReader.ReadRequiredElementAsBoolean(XmlTag.OverrideStatusCheck);

            ClaimNumber = xmlReader.ReadRequiredElement(XmlTag.ClaimNumber);

            RepairFacilityID = xmlReader.ReadRequiredElementAsInt32(XmlTag.RepairFacilityID);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            // InsuranceReview is dereferenced directly, so an instance built with the
            // parameterless constructor must be filled by ReadXml before it is written.
            InsuranceReview.WriteFullXml(xmlWriter, versionNumber);

            xmlWriter.WriteRequiredElement(XmlTag.OverrideStatusCheck, OverrideStatusCheck);

            xmlWriter.WriteRequiredElement(XmlTag.ClaimNumber, ClaimNumber);

            xmlWriter.WriteRequiredElement(XmlTag.RepairFacilityID, RepairFacilityID);
        }

        private static class XmlTag
        {
            public const string Root = "mt0485Request";
            public const string OverrideStatusCheck = "overrideStatusCheck";
            public const string ClaimNumber = "claimNumber";
            public const string RepairFacilityID = "repairFacilityID";
        }

        #endregion
    }
}
