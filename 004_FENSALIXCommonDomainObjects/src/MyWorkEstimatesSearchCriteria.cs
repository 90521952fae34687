/*
 * Describes a search of estimates for one service writer, optionally narrowed by a
 * CentralReviewStatus value and by free text. It converts these to and from unversioned XML under
 * the myWorkEstimatesSearchCriteria root, in the same order on read and write.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{

    public sealed class MyWorkEstimatesSearchCriteria : XmlConvertableBase
    {
        private class XmlTag
        {
            public const String Root = "myWorkEstimatesSearchCriteria";
            public const String ServiceWriterWorkerID = "serviceWriterWorkerID";
            public const String CentralReviewStatus = "centralReviewStatus";
            public const String SearchText = "searchText";
        }
       
        public Int32 ServiceWriterWorkerID { get; set; }

        /// <summary>
        /// The status is nullable so its element can be omitted. It goes through the optional
        /// writer and is read back by enum name.
        /// </summary>
        public CentralReviewStatus? Status  { get; set; }

        public String SearchText { get; set; }

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            ServiceWriterWorkerID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ServiceWriterWorkerID);
            Status = XmlUtility.ReadOptionalElementAsEnumName<CentralReviewStatus>(xmlReader, XmlTag.CentralReviewStatus);
            SearchText = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SearchText);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ServiceWriterWorkerID, ServiceWriterWorkerID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CentralReviewStatus, Status);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SearchText, SearchText);
        }

    }
}
