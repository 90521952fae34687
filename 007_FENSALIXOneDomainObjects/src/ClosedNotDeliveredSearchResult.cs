/*
 * Represents one row of the closed-but-not-delivered search for a repair order and converts it to
 * and from XML. WriteXml emits the fields in a fixed sequence that ReadXml consumes in the same
 * order, ending with the nested RepairOrderPriority element. The versionNumber argument decides
 * whether the IsLinked element is written and expected, so the reader needs the same number the
 * writer had. ClosedDateTime is required here, and the writer picks its date-time serialization
 * mode by whether the value falls exactly on midnight.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Describes the results for the billing closed not delivered work screen and report
    /// </summary>
    public sealed class ClosedNotDeliveredSearchResult : XmlVersionConvertableBase
    {
        /// <summary>
        /// Required 64-bit identifier and the first element in both directions.
        /// </summary>
        public long RepairOrderID { get; set; }
        public string RepairOrderNumber { get; set; }
        public bool IsLinked { get; set; }
        public string ServiceWriterDisplayName { get; set; }
        public string InsuranceCompanyName { get; set; }
        public string InsuranceClaimNumber { get; set; }
        public string OwnerCompanyName { get; set; }
        public string OwnerFirstName { get; set; }
        public string OwnerLastName { get; set; }
        public Int16? VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public DateTime? VehicleInDateTime { get; set; }
        public DateTime? VehicleOutDateTime { get; set; }
        /// <summary>
        /// Non-nullable and required in the XML, unlike AccountsReceivableSearchResult, where the
        /// closed time is optional.
        /// </summary>
        public DateTime ClosedDateTime { get; set; }
        /// <summary>
        /// Optional, nullable and not rounded by this class.
        /// </summary>
        public decimal? EstimateGrossAmount { get; set; }
        /// <summary>
        /// Declared last and serialized last, as a nested element that RepairOrderPriority reads
        /// and writes itself.
        /// </summary>
        public RepairOrderPriority Priority { get; set; }

        /// <summary>
        /// Returns the same root constant as XmlTagRoot without needing an instance.
        /// </summary>
        public static string XmlRootTag { get { return XmlTag.Root; } }
        public override string XmlTagRoot { get { return XmlTag.Root; } }

        /// <summary>
        /// Element names for the scalar fields. Priority has no entry because its read and write
        /// calls take no tag from here.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "closedNotDeliveredSearchResult";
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
            public const string ClosedDateTime = "closedDateTime";
        }

        /// <exception cref="ArgumentNullException"><para><paramref name="xmlReader">xmlReader</paramref> is null.</para></exception>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            // Read only at or above the version gate WriteXml uses; lower-version output
            // leaves it false.
            IsLinked = versionNumber >= 13 && XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked);
            // From here to EstimateGrossAmount, each field uses an optional reader and has a
            // nullable or reference type.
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
            // Read with the plain DateTime reader whichever writer overload produced it, so
            // midnight and non-midnight values come back through the same path.
            ClosedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ClosedDateTime);
            // Read last, after ClosedDateTime, to match WriteXml; the cast restores the concrete
            // type from the return value of ReadFullXml.
            Priority = (RepairOrderPriority) new RepairOrderPriority().ReadFullXml(xmlReader);
        }

        /// <exception cref="ArgumentNullException"><para><paramref name="xmlWriter">xmlWriter</paramref> is null.</para></exception>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            // Written with 13 as its version gate; this is the only element here whose write
            // receives versionNumber.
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
            // TimeOfDay is zero only at exactly midnight, so a value at 00:00:00 takes the
            // Unspecified overload, while one at 14:30, or even one tick past midnight, takes the
            // default overload.
            if (ClosedDateTime.TimeOfDay == TimeSpan.Zero)
            {
                // Unspecified mode is passed explicitly only for values at midnight, as
                // AccountingRepairOrderPayment does for its receipt date.
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClosedDateTime, ClosedDateTime, XmlDateTimeSerializationMode.Unspecified);
            }
            else
            {
                // Any value that has a time of day uses the overload without a mode argument.
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClosedDateTime, ClosedDateTime);
            }
            // Must stay after ClosedDateTime so the sequence matches ReadXml.
            Priority.WriteFullXml(xmlWriter);
        }
    }
}
