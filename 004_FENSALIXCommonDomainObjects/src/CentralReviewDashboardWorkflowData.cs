using System.Xml;
using FENSALIX.Framework.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Used to display some summary data on the central review dashboard flow panel
    /// </summary>
    public sealed class CentralReviewDashboardWorkflowData : XmlConvertableBase
    {
        /// <summary>
        /// The ChangeRequested tag starts with a capital letter, unlike the other tags. Changing
        /// its case breaks the exchange with existing payloads.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "centralReviewDashboardWorkflowData";
            public const string ReadyForReview = "readyForReview";
            public const string ChangeRequested = "ChangeRequested";
        }

        ///<summary> total # of repair orders ready for review </summary>
        public int ReadyForReview { get; set; }

        ///<summary> total # of repair orders with a change requested </summary>
        public int ChangeRequested { get; set; }

        #region " XML "

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }                

        /// <summary>
        /// Both counts are required, so a payload missing either one fails instead of defaulting to
        /// zero.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            ReadyForReview = xmlReader.ReadRequiredElementAsInt32(XmlTag.ReadyForReview);
            ChangeRequested = xmlReader.ReadRequiredElementAsInt32(XmlTag.ChangeRequested);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.ReadyForReview, ReadyForReview);
            xmlWriter.WriteRequiredElement(XmlTag.ChangeRequested, ChangeRequested);            
        }

        #endregion
    }
}
