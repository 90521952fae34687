/*
 * Holds one row of an estimate search: repair order identity, the SentForReviewDateTime and
 * ReviewedDateTime stamps, priority, owner, vehicle, insurance, score, amount, and in and out
 * dates. It converts the row to and from versioned XML under the myWorkEstimatesSearchResult root.
 * ReadXml consumes seventeen parts in exactly the order WriteXml emits them, so inserting or
 * moving a field needs the same change in both. Most parts are optional elements whose nullable
 * types or null strings mark absence; the ID, stage, priority and linked flag are always read. The
 * versionNumber changes only how the insurance claim number is written.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MyWorkEstimatesSearchResult : XmlVersionConvertableBase
    {
        private static class XmlTag
        {
            public const String Root = "myWorkEstimatesSearchResult";
            public const String RepairOrderID = "repairOrderID";
            public const String CustomerVisitStageID = "customerVisitStageID";
            public const String SentForReviewDatetime = "sentForReviewDatetime";
            public const String ReviewedDatetime = "reviewedDatetime";
            public const String Priority = "priority";
            public const String RepairOrderNumber = "repairOrderNumber";
            public const String Linked = "linked";
            public const String JobNumber = "jobNumber";
            public const String OwnerName = "ownerName";
            public const String VehicleName = "vehicleName";
            public const String InsuranceCompanyName = "insuranceCompanyName";
            public const String InsuranceClaimNumber = "insuranceClaimNumber";
            public const String AdvisorScore = "advisorScore";
            public const String EstimateAmount = "estimateAmount";
            public const String VehicleInDateTime = "vehicleInDateTime";
            /// <summary>
            /// The constant name spells Datetime, but the tag string is vehicleOutDateTime; only
            /// the string value matters in the XML.
            /// </summary>
            public const String VehicleOutDatetime = "vehicleOutDateTime";
            public const String Status = "status";
        }

        public Int64 RepairOrderID { get; set; }
        /// <summary>
        /// Although its tag is customerVisitStageID, the stage is carried by enum name rather than
        /// by number.
        /// </summary>
        public CustomerVisitStage Stage { get; set; }
        public DateTime? SentForReviewDateTime { get; set; }
        public DateTime? ReviewedDateTime { get; set; }
        /// <summary>
        /// Priority is serialized as a nested object through its own ReadFullXml and WriteFullXml,
        /// not as a simple element handled by XmlUtility.
        /// </summary>
        public RepairOrderPriority Priority { get; set; }   
        public String RepairOrderNumber { get; set; }
        public Boolean Linked { get; set; }
        public String JobNumber { get; set; }
        public String OwnerName { get; set; }
        public String VehicleName { get; set; }
        public String InsuranceCompanyName { get; set; }
        public String InsuranceClaimNumber { get; set; }
        /// <summary>
        /// A nullable 16-bit integer, so scores from -32768 to 32767 or an absent element can be
        /// represented.
        /// </summary>
        public Int16? AdvisorScore { get; set; }
        public Decimal? EstimateAmount { get; set; }
        public DateTime? VehicleInDateTime { get; set; }
        public DateTime? VehicleOutDateTime { get; set; }
        public CentralReviewStatus? Status { get; set; }

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; } 
        }

        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            Stage = XmlUtility.ReadRequiredElementAsEnumName<CustomerVisitStage>(xmlReader, XmlTag.CustomerVisitStageID);
            SentForReviewDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.SentForReviewDatetime);
            ReviewedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ReviewedDatetime);
            // A new RepairOrderPriority instance reads the nested element, and its result is cast
            // back to the property type. This must happen between ReviewedDateTime and
            // RepairOrderNumber to match WriteXml.
            Priority = (RepairOrderPriority)(new RepairOrderPriority().ReadFullXml(xmlReader));
            RepairOrderNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairOrderNumber);
            Linked = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.Linked);
            JobNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.JobNumber);
            OwnerName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerName);
            VehicleName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleName);
            InsuranceCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompanyName);
            InsuranceClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceClaimNumber);
            AdvisorScore = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.AdvisorScore);
            // A decimal reader keeps the amount's exact digits instead of passing it through
            // binary floating point.
            EstimateAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateAmount);
            VehicleInDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleInDateTime);
            VehicleOutDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleOutDatetime);
            Status = XmlUtility.ReadOptionalElementAsEnumName<CentralReviewStatus>(xmlReader, XmlTag.Status);
        }

        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerVisitStageID, Stage);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SentForReviewDatetime, SentForReviewDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ReviewedDatetime, ReviewedDateTime);
            // Written without the version number, so the priority's shape does not vary with
            // versionNumber.
            Priority.WriteFullXml(xmlWriter);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Linked, Linked);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.JobNumber, JobNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerName, OwnerName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleName, VehicleName );
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceCompanyName, InsuranceCompanyName);
            // Only the claim number goes through the version-aware writer, which receives the
            // caller's versionNumber and 29. ReadXml still reads it with the ordinary optional
            // reader at this same position.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.InsuranceClaimNumber, versionNumber, 29, InsuranceClaimNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AdvisorScore, AdvisorScore);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateAmount, EstimateAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleInDateTime, VehicleInDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleOutDatetime, VehicleOutDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Status, Status);
        }
    }
}
