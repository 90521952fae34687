/*
 * Describes one linked repair order: stage, estimate source, owner, estimate amounts, payer,
 * creation time and file status. It converts to XML under "repairOrderLinkDetail". ReadXml and
 * WriteXml handle the same elements in the same fixed order. The owner's full XML sits between
 * repairOrderNumber and estimateTotalLaborHours, so moving a line on one side means moving it on
 * the other. Six values (ID, stage, vendor code, owner, created time and status) are required. The
 * number, labor hours, gross amount and payer are optional and stay null when not present.
 */
using System;
using System.Xml.Schema;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [Serializable]
    public sealed class RepairOrderLinkDetail :
        XmlConvertableBase
    {
        /// <summary>
        /// Owner must exist before ReadXml, which fills it in place through ReadFullXml instead of
        /// replacing it.
        /// </summary>
        public RepairOrderLinkDetail()
        {
            Owner = new ContactSimple();
        }

        #region Properties

        public Int64 RepairOrderID { get; set; }

        /// <summary>
        /// The stage is not nullable and is a required element, so a new instance holds the enum's
        /// default value until it is set.
        /// </summary>
        public CustomerVisitStage Stage { get; set; }

        public String EstimateSourceVendorCode { get; set; }

        public String RepairOrderNumber { get; set; }

        public ContactSimple Owner { get; set; }

        public Decimal? EstimateTotalLaborHours { get; set; }

        public Decimal? EstimateGrossAmount { get; set; }

        public RepairOrderPayerType? Payer { get; set; }

        public DateTime CreatedDateTime { get; set; }

        public FileStatus Status { get; set; }

        /// <summary>
        /// A static copy of the root tag, so callers can match the element name without an
        /// instance.
        /// </summary>
        public static String XmlRoot
        {
            get
            {
                return RepairOrderLinkDetail.XmlTag.Root;
            }
        }

        public override String XmlTagRoot
        {
            get { return RepairOrderLinkDetail.XmlTag.Root; }
        }
        #endregion

        #region XML

        private static class XmlTag
        {
            internal const String Root = "repairOrderLinkDetail";
            internal const String RepairOrderID = "repairOrderID";
            internal const String Stage = "stage";
            internal const String EstimateSourceVendorCode = "estimateSourceVendorCode";
            internal const String RepairOrderNumber = "repairOrderNumber";
            internal const String EstimateTotalLaborHours = "estimateTotalLaborHours";
            internal const String EstimateGrossAmount = "estimateGrossAmount";
            internal const String Payer = "payer";
            internal const String CreatedDateTime = "createdDateTime";
            internal const String Status = "status";
        }

        /// <summary>
        /// The reads follow WriteXml's order exactly: five required values, the nested owner, then
        /// optional amounts and payer, then the required created time and status.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, RepairOrderLinkDetail.XmlTag.RepairOrderID);
            // Stage, payer and status are read by enum name.
            Stage = XmlUtility.ReadRequiredElementAsEnumName<CustomerVisitStage>(xmlReader, RepairOrderLinkDetail.XmlTag.Stage);
            // The vendor code is required on read, even though the property is a plain string that
            // can be null in memory.
            EstimateSourceVendorCode = XmlUtility.ReadRequiredElement(xmlReader, RepairOrderLinkDetail.XmlTag.EstimateSourceVendorCode);
            RepairOrderNumber = XmlUtility.ReadOptionalElement(xmlReader, RepairOrderLinkDetail.XmlTag.RepairOrderNumber);
            // The nested owner consumes its own element at this position.
            Owner.ReadFullXml(xmlReader);
            EstimateTotalLaborHours = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, RepairOrderLinkDetail.XmlTag.EstimateTotalLaborHours);
            EstimateGrossAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, RepairOrderLinkDetail.XmlTag.EstimateGrossAmount);
            Payer = XmlUtility.ReadOptionalElementAsEnumName<RepairOrderPayerType>(xmlReader, RepairOrderLinkDetail.XmlTag.Payer);
            // The created time is required and non-nullable. A missing element is not turned into
            // a default value.
            CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, RepairOrderLinkDetail.XmlTag.CreatedDateTime);
            Status = XmlUtility.ReadRequiredElementAsEnumName<FileStatus>(xmlReader, RepairOrderLinkDetail.XmlTag.Status);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            // The write order must match ReadXml, because the reader expects each element in
            // sequence.
            XmlUtility.WriteRequiredElement(xmlWriter, RepairOrderLinkDetail.XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, RepairOrderLinkDetail.XmlTag.Stage, Stage);
            XmlUtility.WriteRequiredElement(xmlWriter, RepairOrderLinkDetail.XmlTag.EstimateSourceVendorCode, EstimateSourceVendorCode);
            XmlUtility.WriteOptionalElement(xmlWriter, RepairOrderLinkDetail.XmlTag.RepairOrderNumber, RepairOrderNumber);
            // Writes the owner's own element between the number and the labor hours, where ReadXml
            // expects it.
            Owner.WriteFullXml(xmlWriter);
            XmlUtility.WriteOptionalElement(xmlWriter, RepairOrderLinkDetail.XmlTag.EstimateTotalLaborHours, EstimateTotalLaborHours);
            XmlUtility.WriteOptionalElement(xmlWriter, RepairOrderLinkDetail.XmlTag.EstimateGrossAmount, EstimateGrossAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, RepairOrderLinkDetail.XmlTag.Payer, Payer);
            XmlUtility.WriteRequiredElement(xmlWriter, RepairOrderLinkDetail.XmlTag.CreatedDateTime, CreatedDateTime);
            XmlUtility.WriteRequiredElement(xmlWriter, RepairOrderLinkDetail.XmlTag.Status, Status);
        } 
        #endregion
    }
}
