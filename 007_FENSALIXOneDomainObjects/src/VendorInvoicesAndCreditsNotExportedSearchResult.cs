/*
 * Holds one search result row for a vendor document tied to a repair order and converts it to and
 * from XML whose layout depends on a version number. The row covers the order's identifiers and
 * linked flag, insurance, owner and vehicle details, and a status. It also holds the document's
 * creation time, type name, vendor name, number and total amount. WriteXml emits the elements in
 * one fixed order, and ReadXml consumes them in that order, as a forward-only XmlReader requires.
 * Only isLinked is version-gated, from 13 on, and no nested block follows the document fields.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class VendorInvoicesAndCreditsNotExportedSearchResult : XmlVersionConvertableBase
    {
        public Int64 RepairOrderID { get; set; }
        public String RepairOrderNumber { get; set; }
        public Boolean IsLinked { get; set; }

        public String InsuranceCompanyName { get; set; }
        public String InsuranceClaimNumber { get; set; }

        public String OwnerCompanyName { get; set; }
        public String OwnerFirstName { get; set; }
        public String OwnerLastName { get; set; }

        public Int16? VehicleYear { get; set; }
        public String VehicleMake { get; set; }
        public String VehicleModel { get; set; }

        public FileStatus FileStatus { get; set; }

        /// <summary>
        /// The creation time and total are non-nullable, matching their required reads and writes.
        /// Unlike the optional vehicle year, they cannot hold null, so a new instance carries
        /// default values until it is read.
        /// </summary>
        public DateTime DocumentCreatedDateTime { get; set; }
        public String DocumentTypeName { get; set; }
        public String DocumentVendorName { get; set; }
        public String DocumentNumber { get; set; }
        public Decimal DocumentTotalAmount { get; set; }

        /// <summary>
        /// Both root properties return the literal repeated in XmlTag.Root. The static one needs no
        /// instance, and all three must match.
        /// </summary>
        public static string XmlRootTag { get { return "vendorInvoicesAndCreditsNotExportedSearchResult"; } }
        public override string XmlTagRoot { get { return "vendorInvoicesAndCreditsNotExportedSearchResult"; } }

        private static class XmlTag
        {
            public const String Root = "vendorInvoicesAndCreditsNotExportedSearchResult";

            public const String RepairOrderID = "repairOrderID";
            public const String RepairOrderNumber = "repairOrderNumber";
            public const String IsLinked = "isLinked";

            public const String InsuranceCompanyName = "insuranceCompanyName";
            public const String InsuranceClaimNumber = "insuranceClaimNumber";

            public const String OwnerCompanyName = "ownerCompanyName";
            public const String OwnerFirstName = "ownerFirstName";
            public const String OwnerLastName = "ownerLastName";

            public const String VehicleYear = "vehicleYear";
            public const String VehicleMake = "vehicleMake";
            public const String VehicleModel = "vehicleModel";

            /// <summary>
            /// FileStatus is serialized under the element name status, not fileStatus.
            /// </summary>
            public const String FileStatus = "status";

            public const String DocumentCreatedDateTime = "documentCreatedDateTime";
            public const String DocumentTypeName = "documentTypeName";
            public const String DocumentVendorName = "documentVendorName";
            public const String DocumentNumber = "documentNumber";
            public const String DocumentTotalAmount = "documentTotalAmount";
        }

        /// <summary>
        /// Reads in WriteXml's order: the required identifiers, the version-dependent flag, the
        /// optional insurance, owner and vehicle fields, the required status, then five required
        /// document fields.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {   
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            // Read as required only from version 13 on, matching the writer, which passes the
            // version number and 13.
            IsLinked = versionNumber >= 13 ? XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked) : false;

            InsuranceCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompanyName);
            InsuranceClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceClaimNumber);

            OwnerCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerCompanyName);
            OwnerFirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerFirstName);
            OwnerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerLastName);

            VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
            VehicleMake = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMake);
            VehicleModel = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModel);

            FileStatus = XmlUtility.ReadRequiredElementAsEnumName<FileStatus>(xmlReader, XmlTag.FileStatus);

            // All five document fields use required reads, the strings included, so the type name,
            // vendor name and document number are treated as mandatory, unlike the owner and
            // vehicle strings.
            DocumentCreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.DocumentCreatedDateTime);
            DocumentTypeName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DocumentTypeName);
            DocumentVendorName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DocumentVendorName);
            DocumentNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DocumentNumber);
            DocumentTotalAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.DocumentTotalAmount);
        }

        /// <summary>
        /// Writes in the exact order ReadXml reads. IsLinked uses threshold 13, the value ReadXml
        /// checks, so the two must change together; every other element is written for any version.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {   
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsLinked, versionNumber, 13, IsLinked);
            
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceCompanyName, InsuranceCompanyName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceClaimNumber, InsuranceClaimNumber);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerCompanyName, OwnerCompanyName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerFirstName, OwnerFirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerLastName, OwnerLastName);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, VehicleYear);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMake, VehicleMake);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModel, VehicleModel);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FileStatus, FileStatus);

            // DocumentCreatedDateTime is written with no explicit XmlDateTimeSerializationMode, so
            // the helper's default applies, unlike the Unspecified mode passed for a receipt's
            // date.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DocumentCreatedDateTime, DocumentCreatedDateTime);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DocumentTypeName, DocumentTypeName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DocumentVendorName, DocumentVendorName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DocumentNumber, DocumentNumber);
            // documentTotalAmount is the last element and matches the final read in ReadXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DocumentTotalAmount, DocumentTotalAmount);
        }
    }

}
