/*
 * Pairs an average CSI score with a list of trend points for a customer-experience dashboard, and
 * converts both to and from unversioned XML, score first and then the list.
 */
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class CustomerExperienceDashboardCsiData : XmlConvertableBase
    {
        public decimal AvgCsiScore { get; set; }

        /// <summary>
        /// Readonly, so callers cannot replace it, and ReadXml passes this same instance to
        /// CollectionXmlConverter.
        /// </summary>
        public readonly List<CustomerExperienceCsiTrendDataElement> CsiTrendData = new List<CustomerExperienceCsiTrendDataElement>();

        #region Xml Conversion Implementation
        private static class XmlTag
        {
            public const string Root = "customerExperienceDashboardCsiData";
            public const string AvgCsiScore = "avgCsiScore";
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            AvgCsiScore = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.AvgCsiScore);
            // Both the read and the write use the collection overload without a wrapper tag name,
            // unlike CsiSurvey and CsiTemplate, which pass one.
            CollectionXmlConverter.ReadFullXml(xmlReader, CsiTrendData);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AvgCsiScore, AvgCsiScore);

            CollectionXmlConverter.WriteFullXml(xmlWriter, CsiTrendData);
        }
        #endregion
    }
}
