/*
 * Returns two optional statuses for a repair order, one for the central review and one for the
 * insurance review, under message type 499. Each is a nullable enum read back by member name, so
 * null means that status was not supplied.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Response object from MT ID 499.
    /// Get statuses of a workfile (central and insurance review deployment).
    /// </summary>
    public class MT0499Response : XmlVersionConvertableBase
    {
        public CentralReviewStatus? CentralReviewStatus { get; set; }

        public InsuranceReviewStatusType? InsuranceReviewStatus { get; set; }

        #region Xml Conversion

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            this.CentralReviewStatus = xmlReader.ReadOptionalElementAsEnumName<CentralReviewStatus>(XmlTag.CentralReviewStatus);
            InsuranceReviewStatus = xmlReader.ReadOptionalElementAsEnumName<InsuranceReviewStatusType>(XmlTag.InsuranceReviewStatus);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteOptionalElement(XmlTag.CentralReviewStatus, CentralReviewStatus);
            // Unlike the central status, the insurance review status goes through a version-aware
            // helper that receives the caller's version number and the value 46, so whether it is
            // emitted depends on that helper.
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.InsuranceReviewStatus, versionNumber, 46, InsuranceReviewStatus);
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        private static class XmlTag
        {
            public const string Root = "mt0499Response";
            public const string CentralReviewStatus = "centralReviewStatus";
            public const string InsuranceReviewStatus = "insuranceReviewStatus";
        }

        #endregion
    }
}
