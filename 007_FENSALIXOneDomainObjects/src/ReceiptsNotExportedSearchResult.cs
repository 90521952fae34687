/*
 * Holds one search result row for a receipt tied to a repair order and converts it to and from XML
 * whose layout depends on a version number. The row covers the order's identifiers and linked
 * flag, insurance, owner and vehicle details, and a status. It also holds the receipt's number,
 * date, received-from name, type name, ReceiptCheckAuthNumber and amount, plus an adjustment flag
 * and two optional record IDs. WriteXml emits the elements in one fixed order, and ReadXml
 * consumes them in that order, as a forward-only XmlReader requires. The writer passes three
 * version thresholds: 13 for isLinked, 19 for isAdjustment and 3 for the two ID elements.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class ReceiptsNotExportedSearchResult : XmlVersionConvertableBase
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

        public Int32 ReceiptNumber { get; set; }
        public DateTime ReceiptDate { get; set; } 
        public String ReceiptReceivedFrom { get; set; }
        public String ReceiptTypeName { get; set; }
        public String ReceiptCheckAuthNumber { get; set; }
        public Decimal ReceiptAmount { get; set; }

        public Int64? ReceiptID { get; set; } 
        public Int64? DepositID { get; set; } 
        public Boolean IsAdjustment { get; set; }

        /// <summary>
        /// Both root properties return the same literal as XmlTag.Root. The static one is usable
        /// without an instance, and all three must stay equal.
        /// </summary>
        public static string XmlRootTag { get { return "receiptsNotExportedSearchResult"; } }
        public override string XmlTagRoot { get { return "receiptsNotExportedSearchResult"; } }

        private static class XmlTag
        {
            public const String Root = "receiptsNotExportedSearchResult";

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
            /// FileStatus is written and read under the element name status, not fileStatus.
            /// </summary>
            public const String FileStatus = "status";

            public const String ReceiptNumber = "receiptNumber";
            public const String ReceiptDate = "receiptDate";
            public const String ReceiptReceivedFrom = "receiptReceivedFrom";
            public const String ReceiptTypeName = "receiptTypeName";
            public const String ReceiptCheckAuthNumber = "receiptCheckAuthNumber";
            public const String ReceiptAmount = "receiptAmount";

            /// <summary>
            /// These tag names differ from the properties they carry: customerPaymentID holds
            /// ReceiptID, and denormedDepositID holds DepositID.
            /// </summary>
            public const String CustomerPaymentID = "customerPaymentID";
            public const String DenormedDepositID = "denormedDepositID";
            public const String IsAdjustment = "isAdjustment";
        }

        /// <summary>
        /// Reads in WriteXml's order. The receipt block from receiptNumber to receiptAmount uses
        /// required reads, except ReceiptCheckAuthNumber, which is optional. ReceiptDate and
        /// ReceiptAmount are non-nullable, so after a successful read they hold the parsed value
        /// rather than null.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {  
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            // isLinked is read only from version 13 on. With no else branch, a lower version
            // leaves IsLinked at its current value, which is false on a new instance, and the next
            // read goes straight to insuranceCompanyName.
            if (versionNumber >= 13)
                IsLinked = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked);

            InsuranceCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompanyName);
            InsuranceClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceClaimNumber);

            OwnerCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerCompanyName);
            OwnerFirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerFirstName);
            OwnerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerLastName);

            VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
            VehicleMake = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMake);
            VehicleModel = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModel);

            // The status text goes through the enum-name helper into FileStatus, so the form
            // WriteXml emits for it must be one that this helper accepts.
            FileStatus = XmlUtility.ReadRequiredElementAsEnumName<FileStatus>(xmlReader, XmlTag.FileStatus);

            ReceiptNumber = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ReceiptNumber);
            ReceiptDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ReceiptDate);
            ReceiptReceivedFrom = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ReceiptReceivedFrom);
            ReceiptTypeName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ReceiptTypeName);
            ReceiptCheckAuthNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ReceiptCheckAuthNumber);
            ReceiptAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.ReceiptAmount);
            // Read only from version 19 on, matching the version number and 19 the writer passes.
            if (versionNumber >= 19)
                IsAdjustment = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsAdjustment);

            // The two IDs come last and are read with no version check, through optional reads,
            // after the version-gated isAdjustment. This matches their place at the end of
            // WriteXml, and Int64? lets either of them be null.
            ReceiptID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.CustomerPaymentID);
            DepositID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.DenormedDepositID);
        }

        /// <summary>
        /// Writes in the same order ReadXml reads. Each version-aware call receives the target
        /// version plus a threshold (13, 19 or 3 here) that governs how that element is written.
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

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReceiptNumber, ReceiptNumber);
            // ReceiptDate is written with an explicit XmlDateTimeSerializationMode of Unspecified.
            // Other required dates in these result types, such as a vendor document's creation
            // time, are written with the helper's default.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReceiptDate, ReceiptDate, XmlDateTimeSerializationMode.Unspecified); 
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReceiptReceivedFrom, ReceiptReceivedFrom);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReceiptTypeName, ReceiptTypeName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ReceiptCheckAuthNumber, ReceiptCheckAuthNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReceiptAmount, ReceiptAmount);
            // The threshold 19 here must equal the one ReadXml checks before reading isAdjustment,
            // so that both sides agree on whether that element is present.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsAdjustment, versionNumber, 19, IsAdjustment);

            // Both IDs pass threshold 3 to the optional version-aware writer, while ReadXml reads
            // them with no version check.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.CustomerPaymentID, versionNumber, 3, ReceiptID);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.DenormedDepositID, versionNumber, 3, DepositID);
            
        }
    }

}
