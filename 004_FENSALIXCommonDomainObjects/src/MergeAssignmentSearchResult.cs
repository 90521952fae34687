/*
 * Carries one repair order that could be merged: its ID and number, customer visit stage, service
 * writer, vehicle, insurance and estimate summary, plus a ContactSimple owner. It converts to and
 * from versioned XML under "mergeAssignmentSearchResult". WriteXml writes the scalar elements in a
 * fixed order and then the owner, and ReadXml reads them back in that same order. Both lists must
 * therefore change together. RepairOrderID and the stage are the only required elements.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Contains the details returned by a call to WorkfileService.SearchForMergeAssignments - can be used to efficiently supply a list
    /// of assignments that could be merged into the active assignment.
    /// </summary>
    [Serializable]
    public class MergeAssignmentSearchResult : Framework.XmlVersionConvertableBase
    {
        #region Properties

        /// <summary>
        /// Required in the XML, whereas RepairOrderNumber may be absent.
        /// </summary>
        public Int64 RepairOrderID { get; set; }

        public string RepairOrderNumber { get; set; }

        /// <summary>
        /// Non-nullable to match the required "stage" element, which is read with the enum-name
        /// reader.
        /// </summary>
        public CustomerVisitStage CustomerVisitStage { get; set; }

        public string ServiceWriterDisplayName { get; set; }

        /// <summary>
        /// Readonly, so ReadXml fills this instance in place. Its ReadFullXml and WriteFullXml are
        /// called without a version number, unlike the Contact owner in
        /// ArchiveWorkfileSearchResult.
        /// </summary>
        public readonly ContactSimple Owner = new ContactSimple();

        public string HatNumber { get; set; }

        public string VehicleVin { get; set; }

        /// <summary>
        /// Nullable Int16 to match the optional Int16 reader for "vehYear".
        /// </summary>
        public Int16? VehicleYear { get; set; }

        public string VehicleMake { get; set; }

        public string VehicleModel { get; set; }

        public string VehicleLicenseNumber { get; set; }

        public string InsuranceCompanyName { get; set; }

        public string ClaimNumber { get; set; }

        public decimal? EstimateGrossTotalAmount { get; set; }

        #endregion

        #region XML Serialization

        /// <summary>
        /// Element names. The vehicle, insurance and claim tags are the same strings
        /// ArchiveWorkfileSearchResult uses, while the stage is stored under the short name
        /// "stage".
        /// </summary>
        private class XmlTag
        {
            public const string Root = "mergeAssignmentSearchResult";
            public const string RepairOrderID = "repairOrderID";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string CustomerVisitStage = "stage";
            public const string ServiceWriterDisplayName = "serviceWriterDisplayName";
            public const string HatNumber = "hatNumber";
            public const string VehicleVin = "vehVin";
            public const string VehicleYear = "vehYear";
            public const string VehicleMake = "vehMake";
            public const string VehicleModel = "vehModel";
            public const string VehicleLicenseNumber = "vehLicNum";
            public const string InsuranceCompany = "insCo";
            public const string ClaimNumber = "claimNum";
            public const string EstimateGrossTotalAmount = "estimateGrossTotalAmount";
        }

        /// <summary>
        /// Same root tag as XmlTagRoot, reachable without creating an instance.
        /// </summary>
        public static string XmlRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Consumes the elements in exactly the order WriteXml produces them; reading out of order
        /// would leave the reader past elements it still needs.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            this.RepairOrderNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairOrderNumber);
            this.CustomerVisitStage = XmlUtility.ReadRequiredElementAsEnumName<CustomerVisitStage>(xmlReader, XmlTag.CustomerVisitStage);
            this.ServiceWriterDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterDisplayName);
            this.HatNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.HatNumber);
            this.VehicleVin = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleVin);
            this.VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
            this.VehicleMake = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMake);
            this.VehicleModel = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModel);
            this.VehicleLicenseNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleLicenseNumber);
            this.InsuranceCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompany);
            this.ClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ClaimNumber);
            this.EstimateGrossTotalAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateGrossTotalAmount);
            // Read last because WriteXml writes the owner after all scalar elements.
            this.Owner.ReadFullXml(xmlReader);
        }

        /// <summary>
        /// Counterpart of ReadXml: the ID and stage are written as required, the other scalars as
        /// optional, then the owner.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, this.RepairOrderID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderNumber, this.RepairOrderNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerVisitStage, this.CustomerVisitStage);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterDisplayName, this.ServiceWriterDisplayName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.HatNumber, this.HatNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleVin, this.VehicleVin);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, this.VehicleYear);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMake, this.VehicleMake);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModel, this.VehicleModel);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleLicenseNumber, this.VehicleLicenseNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceCompany, this.InsuranceCompanyName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClaimNumber, this.ClaimNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateGrossTotalAmount, this.EstimateGrossTotalAmount);
            this.Owner.WriteFullXml(xmlWriter);
        }

        #endregion
    }
}
