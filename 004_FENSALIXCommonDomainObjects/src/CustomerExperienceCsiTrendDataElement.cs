/*
 * Holds one point of a CSI trend series (a date, a total CSI score and a survey count) and
 * converts it to and from unversioned XML using snake_case tag names.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class CustomerExperienceCsiTrendDataElement : XmlConvertableBase
    {
        /// <summary>
        /// Leaves Date, TotalCsiScore and SurveyCount at their defaults until ReadXml or the
        /// setters assign them.
        /// </summary>
        public CustomerExperienceCsiTrendDataElement()
        { }

        /// <summary>
        /// Assigns the three values directly with no checks, so a negative count or score is stored
        /// exactly as given.
        /// </summary>
        public CustomerExperienceCsiTrendDataElement(DateTime date, decimal totalCsiScore, 
            int surveyCount)
        {
            Date = date;
            TotalCsiScore = totalCsiScore;
            SurveyCount = surveyCount;
        }

        public DateTime Date { get; set; }
        public decimal TotalCsiScore { get; set; }
        public int SurveyCount { get; set; }

        #region Xml Conversion Implementation
        private static class XmlTag 
        {
            public const string Root = "customerExperienceCsiTrendDataElement";
            public const string Date = "date";
            public const string SurveyCount = "survey_count";
            public const string TotalCsiScore = "total_csi_score";
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            Date = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.Date);
            TotalCsiScore= XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TotalCsiScore);
            SurveyCount = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.SurveyCount);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // This is the only date write in these files that passes an explicit mode:
            // XmlDateTimeSerializationMode.Unspecified, under which .NET's XmlConvert drops time
            // zone information. The other date writes pass no mode.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Date, Date, XmlDateTimeSerializationMode.Unspecified );
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalCsiScore, TotalCsiScore);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SurveyCount, SurveyCount);
        }
        #endregion
	}
}
