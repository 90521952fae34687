/*
 * Represents one row of an accounts-receivable search result for a repair order and round-trips it
 * through XML. ReadXml and WriteXml walk the same fields in the same order: first the required
 * identifiers, then the version-gated IsLinked flag, a run of optional owner, insurance and
 * vehicle details, the status and amounts, and finally the nested RepairOrderPriority, which
 * serializes itself as a full element. Reading depends on the caller passing the same
 * versionNumber the writer used, because that number decides whether the IsLinked element is
 * expected. XmlRootTag gives callers the root element name without an instance.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Described the results for the accounts recievable work screen and report
    /// </summary>
    public sealed class AccountsReceivableSearchResult : XmlVersionConvertableBase
    {
        public long RepairOrderID { get; set; }
        /// <summary>
        /// Declared second but serialized last, after TotalReceiptAmount, as a nested element that
        /// RepairOrderPriority writes and reads itself.
        /// </summary>
        public RepairOrderPriority Priority { get; set; }
        public string RepairOrderNumber { get; set; }
        public bool IsLinked { get; set; }
        public string ServiceWriterDisplayName { get; set; }
        public string InsuranceCompanyName { get; set; }
        public string InsuranceClaimNumber { get; set; }
        public string OwnerCompanyName { get; set; }
        public string OwnerFirstName { get; set; }
        public string OwnerLastName { get; set; }
        /// <summary>
        /// Short integer and nullable, paired with the Int16 optional reader and the optional
        /// writer.
        /// </summary>
        public Int16? VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public DateTime? VehicleInDateTime { get; set; }
        public DateTime? VehicleOutDateTime { get; set; }
        /// <summary>
        /// Unlike TotalReceiptAmount, this amount is optional and nullable, and this class rounds
        /// neither of them.
        /// </summary>
        public decimal? EstimateGrossAmount { get; set; }
        public FileStatus FileStatus { get; set; }
        public DateTime? ClosedDateTime { get; set; }
        public decimal TotalReceiptAmount { get; set; }

        /// <summary>
        /// Static counterpart of XmlTagRoot that returns the same constant without needing an
        /// instance.
        /// </summary>
        public static string XmlRootTag { get { return XmlTag.Root; } }
        public override string XmlTagRoot { get { return XmlTag.Root; } }

        /// <summary>
        /// Element names for each serialized scalar field. The reader looks each element up by
        /// these names, so renaming one stops it matching documents that were written with the old
        /// name.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "accountsReceivableSearchResult";
            public const string RepairOrderID = "repairOrderID";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string IsLinked = "isLinked";
            public const string ServiceWriterDisplayName = "serviceWriterDisplayName";
            public const string InsuranceCompanyName = "insuranceCompanyName";
            public const string InsuranceClaimNumber = "insuranceClaimNumber";
            public const string OwnerCompanyName = "ownerCompanyName";
            public const string OwnerFirstName = "ownerFirstName";
            public const string OwnerLastName = "ownerLastName";
            public const string VehicleYear = "vehicleYear";
            public const string VehicleMake = "vehicleMake";
            public const string VehicleModel = "vehicleModel";
            public const string VehicleInDateTime = "vehicleInDateTime";
            public const string VehicleOutDateTime = "vehicleOutDateTime";
            public const string EstimateGrossAmount = "estimateGrossAmount";
            /// <summary>
            /// FileStatus is serialized under the tag status, not under its property name.
            /// </summary>
            public const string FileStatus = "status";
            public const string ClosedDateTime = "closedDateTime";
            public const string TotalReceiptAmount = "totalReceiptAmount";
        }

        /// <exception cref="ArgumentNullException"><para><paramref name="xmlReader">xmlReader</paramref> is null.</para></exception>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            // Read only at or above the same gate version that WriteXml uses for this element;
            // older documents leave IsLinked at its default.
            if (versionNumber >= 13)
                IsLinked = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked);
            // Each owner, insurance and vehicle detail uses an optional reader, matching the
            // optional writer used for the same field in WriteXml.
            ServiceWriterDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterDisplayName);
            InsuranceCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompanyName);
            InsuranceClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceClaimNumber);
            OwnerCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerCompanyName);
            OwnerFirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerFirstName);
            OwnerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerLastName);
            VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
            VehicleMake = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMake);
            VehicleModel = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModel);
            VehicleInDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleInDateTime);
            VehicleOutDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleOutDateTime);
            EstimateGrossAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateGrossAmount);
            // The status is read by enum member name, so renaming a FileStatus member changes what
            // this element must contain.
            FileStatus = XmlUtility.ReadRequiredElementAsEnumName<FileStatus>(xmlReader, XmlTag.FileStatus);
            ClosedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ClosedDateTime);
            TotalReceiptAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TotalReceiptAmount);
            // ReadFullXml reads the nested priority element and returns a value that must be cast
            // back to RepairOrderPriority; it comes after TotalReceiptAmount because WriteXml
            // writes it last.
            Priority = (RepairOrderPriority) new RepairOrderPriority().ReadFullXml(xmlReader);
        }

        /// <exception cref="ArgumentNullException"><para><paramref name="xmlWriter">xmlWriter</paramref> is null.</para></exception>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            // This is the only element here that receives versionNumber, with 13 as its gate, the
            // same number ReadXml checks.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsLinked, versionNumber, 13, IsLinked);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterDisplayName, ServiceWriterDisplayName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceCompanyName, InsuranceCompanyName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceClaimNumber, InsuranceClaimNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerCompanyName, OwnerCompanyName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerFirstName, OwnerFirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerLastName, OwnerLastName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, VehicleYear);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMake, VehicleMake);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModel, VehicleModel);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleInDateTime, VehicleInDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleOutDateTime, VehicleOutDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateGrossAmount, EstimateGrossAmount);
            // FileStatus goes through the same required writer as the other values and is paired
            // with the enum-name reader in ReadXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FileStatus, FileStatus);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClosedDateTime, ClosedDateTime);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalReceiptAmount, TotalReceiptAmount);
            // Priority writes itself as a complete nested element, and it must stay last to match
            // ReadXml.
            Priority.WriteFullXml(xmlWriter);
        }
    }
}
