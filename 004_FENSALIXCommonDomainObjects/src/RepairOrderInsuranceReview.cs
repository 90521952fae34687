/*
 * Carries an insurance review for one repair order and converts it to and from versioned XML.
 * ReadXml reads elements in a fixed sequence: the order ID, an optional status, the gross amount,
 * the carrier and claim office codes, then the optional reviewer fields. WriteXml writes them in
 * the same sequence, so the two methods must be changed together. The preliminary estimate
 * attachment comes last and is optional. It is written only when set and read only when the reader
 * is positioned on its root tag. versionNumber is accepted but does not change the layout.
 */
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class RepairOrderInsuranceReview : FENSALIX.Framework.XmlVersionConvertableBase
    {
        private static class XmlTag
        {
            internal const string Root = "repairOrderInsuranceReview";
            internal const string RepairOrderID = "repairOrderID";
            internal const string InsuranceReviewStatus = "insuranceReviewStatus";
            internal const string EstimateGrossAmount = "estimateGrossAmount";
            internal const string CarrierCode = "carrierCode";
            internal const string ClaimOfficeCode = "claimOfficeCode";
            internal const string ReviewerUserName = "reviewerUserName";
            internal const string ReviewerFirstName = "reviewerFirstName";
            internal const string ReviewerLastName = "reviewerLastName";
            internal const string ReviewerLicenseNumber = "reviewerLicenseNumber";
            internal const string ReviewerNotes = "reviewerNotes";
            internal const string ReviewerMachineName = "reviewerMachineName";
        }

        public long RepairOrderID { get; set; }

        /// <summary>
        /// Nullable, so an absent status element reads back as null and a null status can be
        /// written as an optional element.
        /// </summary>
        public InsuranceReviewStatusType? InsuranceReviewStatus { get; set; }

        public decimal EstimateGrossAmount { get; set; }

        public string CarrierCode { get; set; }

        public string ClaimOfficeCode { get; set; }

        public string ReviewerUserName { get; set; }

        public string ReviewerFirstName { get; set; }

        public string ReviewerLastName { get; set; }

        public string ReviewerLicenseNumber { get; set; }

        public string ReviewerNotes { get; set; }

        /// <summary>
        /// Has no entry in XmlTag, because it is written under AttachmentUpload's own root element
        /// rather than as a simple element.
        /// </summary>
        public AttachmentUpload PreliminaryEstimateUpload { get; set; }

        public string ReviewerMachineName { get; set; }

        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            // Each read expects its element to be next in the stream, so reordering these lines
            // breaks reading of XML that WriteXml produced.
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);

            // Reads the status by enum name, so renaming a member of InsuranceReviewStatusType
            // makes previously written XML fail to read.
            InsuranceReviewStatus =
                XmlUtility.ReadOptionalElementAsEnumName<InsuranceReviewStatusType>(xmlReader,
                                                                                    XmlTag.InsuranceReviewStatus);

            EstimateGrossAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.EstimateGrossAmount);

            CarrierCode = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CarrierCode);

            ClaimOfficeCode = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ClaimOfficeCode);

            // The reviewer elements from here on are optional, so reviews saved before a reviewer
            // is known still read.
            ReviewerUserName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ReviewerUserName);

            ReviewerFirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ReviewerFirstName);

            ReviewerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ReviewerLastName);

            ReviewerLicenseNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ReviewerLicenseNumber);

            ReviewerNotes = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ReviewerNotes);

            ReviewerMachineName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ReviewerMachineName);

            // The reader's current node name after the last optional element decides whether an
            // attachment follows. If it does not, PreliminaryEstimateUpload keeps its prior value,
            // which is null on a new object.
            if (xmlReader.Name == AttachmentUpload.XmlRootTag)
            {
                PreliminaryEstimateUpload = new AttachmentUpload();
                // ReadFullXml is used here rather than ReadXml because it handles the attachment's
                // own root element around its content.
                PreliminaryEstimateUpload.ReadFullXml(xmlReader);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceReviewStatus, InsuranceReviewStatus);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EstimateGrossAmount, EstimateGrossAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CarrierCode, CarrierCode);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClaimOfficeCode, ClaimOfficeCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ReviewerUserName, ReviewerUserName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ReviewerFirstName, ReviewerFirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ReviewerLastName, ReviewerLastName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ReviewerLicenseNumber, ReviewerLicenseNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ReviewerNotes, ReviewerNotes);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ReviewerMachineName, ReviewerMachineName);

            // Writes nothing when the attachment is null, which matches the name check on the read
            // side.
            if (PreliminaryEstimateUpload != null)
            {
                PreliminaryEstimateUpload.WriteFullXml(xmlWriter);
            }
        }
    }
}
