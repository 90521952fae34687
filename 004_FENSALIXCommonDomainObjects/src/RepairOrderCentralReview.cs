/*
 * Describes the central review state of one repair order and converts it to versioned XML under
 * "repairOrderCentralReview". Every property is nullable and read as an optional element. WriteXml
 * writes the first five elements unconditionally. It passes the audit type, audit subtype,
 * supplement number and estimate gross amount to WriteOptionalElementVersionXml together with the
 * version number and 29, and that helper decides from them whether each element is written.
 * ReadXml does not look at versionNumber.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [Serializable]
    public sealed class RepairOrderCentralReview :
        XmlVersionConvertableBase
    {
        #region Properties

        public Int64? RepairOrderID { get; set; }
        public CentralReviewStatus? Status { get; set; }
        public Int16? AdvisorScore { get; set; }
        public DateTime? SentForReviewDateTime { get; set; }
        public DateTime? ReviewedDateTime { get; set; }
        public CentralReviewAuditType? AuditType { get; set; }
        public CentralReviewAuditSubType? AuditSubType { get; set; }
        public String SupplementNumber { get; set; }
        public Decimal? EstimateGrossAmount { get; set; }
        #endregion

        #region XML

        /// <summary>
        /// A static copy of XmlTagRoot, so the root name can be read without an instance. It
        /// returns the same constant as the instance property.
        /// </summary>
        public static String XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        private static class XmlTag
        {
            internal const String Root = "repairOrderCentralReview";
            /// <summary>
            /// The RepairOrderID element is named "carriers". ReadXml and WriteXml both use this
            /// constant, so renaming it changes the wire format in both directions.
            /// </summary>
            internal const String RepairOrderID = "carriers";
            internal const String CentralReviewStatus = "centralReviewStatus";
            internal const String AdvisorScore = "advisorScore";
            internal const String SentForReviewDateTime = "sentForReviewDateTime";
            internal const String ReviewedDateTime = "reviewedDateTime";
            internal const String CentralReviewAuditType = "centralReviewAuditType";
            internal const String CentralReviewAuditSubType = "centralReviewAuditSubType";
            internal const String SupplementNumber = "supplementNumber";
            internal const String EstimateGrossAmount = "estimateGrossAmount";
        }

        /// <summary>
        /// Ignores versionNumber and reads all nine elements in write order. Each is optional, so a
        /// property stays null when the optional reader returns no value for it.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            RepairOrderID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            // Enum values are read by name, not by numeric ID.
            Status = XmlUtility.ReadOptionalElementAsEnumName<CentralReviewStatus>(xmlReader, XmlTag.CentralReviewStatus);
            AdvisorScore = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.AdvisorScore);
            SentForReviewDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.SentForReviewDateTime);
            ReviewedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ReviewedDateTime);
            AuditType = XmlUtility.ReadOptionalElementAsEnumName<CentralReviewAuditType>(xmlReader, XmlTag.CentralReviewAuditType);
            AuditSubType = XmlUtility.ReadOptionalElementAsEnumName<CentralReviewAuditSubType>(xmlReader, XmlTag.CentralReviewAuditSubType);
            SupplementNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SupplementNumber);
            EstimateGrossAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateGrossAmount);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            // These five elements are written for any versionNumber.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CentralReviewStatus, Status);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AdvisorScore, AdvisorScore);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SentForReviewDateTime, SentForReviewDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ReviewedDateTime, ReviewedDateTime);
            // The version number and 29 go to the helper, which uses them to choose whether the
            // element is written. ReadXml treats the same four elements as optional.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.CentralReviewAuditType, versionNumber, 29, AuditType);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.CentralReviewAuditSubType, versionNumber, 29, AuditSubType);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.SupplementNumber, versionNumber, 29, SupplementNumber);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.EstimateGrossAmount, versionNumber, 29, EstimateGrossAmount);
        }
        #endregion
    }
}
