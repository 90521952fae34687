/*
 * Carries four workflow counts for the customer-experience dashboard (recent opportunities, in
 * process, ready to deliver and recently delivered). It converts them to and from unversioned XML
 * as required integer elements in a fixed order.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class CustomerExperienceDashboardWorkflowData : XmlConvertableBase
    {
        /// <summary>
        /// Plain ints with no range check, so a negative count is accepted and written as given.
        /// </summary>
        public int RecentOpportunities { get; set; }
        public int InProcess { get; set; }
        public int ReadyToDeliver { get; set; }
        public int RecentlyDelivered { get; set; }

        #region Xml Conversion Implementation
        private static class XmlTag
        {
            public const string Root = "customerExperienceDashboardWorkflowData";
            public const string RecentOpportunities = "recentOpportunities";
            public const string InProcess = "inProcess";
            public const string ReadyToDeliver = "readyToDeliver";
            public const string RecentlyDelivered = "recentlyDelivered";
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// The System.Xml types are spelled out in full here because this file has no using
        /// System.Xml directive.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // Read order matches WriteXml: RecentOpportunities, InProcess, ReadyToDeliver, then
            // RecentlyDelivered.
            RecentOpportunities = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RecentOpportunities);
            InProcess = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.InProcess);
            ReadyToDeliver = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ReadyToDeliver);
            RecentlyDelivered = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RecentlyDelivered);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RecentOpportunities, RecentOpportunities);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InProcess, InProcess);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReadyToDeliver, ReadyToDeliver);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RecentlyDelivered, RecentlyDelivered);
        }
        #endregion
	}
}
