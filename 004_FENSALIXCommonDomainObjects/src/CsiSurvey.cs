/*
 * Carries one survey result for a repair order and converts it to and from versioned XML: scores,
 * percentages, send, start and complete timestamps, a hot-sheet flag with its acknowledgement
 * time, and a list of responses. ReadXml and WriteXml walk the same fixed element sequence, with
 * the responses collection last under a "responses" wrapper tag. Nullable properties go through
 * the Optional helpers and non-nullable ones through the Required helpers. The static XmlRootTag
 * exposes the root name without needing an instance.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class CsiSurvey : XmlVersionConvertableBase
    {
        /// <summary>
        /// Nullable and handled by the optional read and write helpers, unlike RepairOrderID, which
        /// is a required element.
        /// </summary>
        public long? ID { get; set; }
        public long RepairOrderID { get; set; }
        public CsiSurveyType SurveyType { get; set; }
        public decimal? CsiPossibleScore { get; set; }
        public decimal? CsiActualScore { get; set; }
        public decimal? CsiPercent { get; set; }
        public decimal? NpsPercent { get; set; }
        public string PartnerSurveyID { get; set; }
        public DateTime SurveySentDateTime { get; set; }
        public DateTime SurveyStartedDateTime { get; set; }
        public DateTime SurveyCompletedDateTime { get; set; }
        public bool IsHotSheet { get; set; }
        public DateTime? HotsheetAckDateTime { get; set; }
        public DateTime? CreatedDateTime { get; set; }
        public DateTime? ModifiedDateTime { get; set; }

        /// <summary>
        /// Readonly, so the list instance is fixed for the object's lifetime. ReadXml passes this
        /// same instance to CollectionXmlConverter, which cannot swap it for another list.
        /// </summary>
        public readonly List<CsiResponse> Responses = new List<CsiResponse>();

        #region Xml Conversion Implementation
        /// <summary>
        /// Static copy of the root tag, so callers can learn the element name without creating a
        /// survey. It returns the same value as XmlTagRoot.
        /// </summary>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// These strings are the element names in the XML. Changing one changes the wire format,
        /// and data written under the old name would no longer be found under the new one.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "csiSurvey";
            public const string ID = "id";
            public const string RepairOrderID = "repairOrderID";
            public const string SurveyType = "surveyType";
            public const string CsiPossibleScore = "csiPossibleScore";
            public const string CsiActualScore = "csiActualScore";
            public const string CsiPercent = "csiPercent";
            public const string NpsPercent = "npsPercent";
            public const string PartnerSurveyID = "partnerSurveyID";
            public const string SurveySentDateTime = "surveySentDateTime";
            public const string SurveyStartedDateTime = "surveyStartedDateTime";
            public const string SurveyCompletedDateTime = "surveyCompletedDateTime";
            public const string IsHotSheet = "isHotSheet";
            public const string HotsheetAckDateTime = "hotsheetAckDateTime";
            public const string CreatedDateTime = "createdDateTime";
            public const string ModifiedDateTime = "modifiedDateTime";
            public const string Responses = "responses";
        }

        /// <summary>
        /// Reads contents of Xml for the domain object.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ID);
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            // The integer is narrowed to byte before the enum cast. C# narrowing is unchecked by
            // default, so an out-of-range value wraps: for example, 257 becomes 1.
            SurveyType = (CsiSurveyType) (byte) XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.SurveyType);
            CsiPossibleScore = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.CsiPossibleScore);
            CsiActualScore = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.CsiActualScore);
            CsiPercent = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.CsiPercent);
            NpsPercent = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.NpsPercent);
            PartnerSurveyID = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.PartnerSurveyID);
            // The three timestamps are non-nullable and required. HotsheetAckDateTime,
            // CreatedDateTime and ModifiedDateTime below are nullable and optional.
            SurveySentDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.SurveySentDateTime);
            SurveyStartedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.SurveyStartedDateTime);
            SurveyCompletedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.SurveyCompletedDateTime);
            IsHotSheet = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsHotSheet);
            HotsheetAckDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.HotsheetAckDateTime);
            CreatedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            ModifiedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ModifiedDateTime);
            // Responses are read last, matching their position at the end of WriteXml, and go into
            // the existing readonly list.
            CollectionXmlConverter.ReadFullXml(xmlReader, Responses, XmlTag.Responses);
        }

        /// <summary>
        /// Writes all the contents of the domain to Xml.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            // This is the inverse of the read cast, going enum to byte to int, so the written
            // number is always between 0 and 255.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SurveyType, (int)(byte)SurveyType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CsiPossibleScore, CsiPossibleScore);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CsiActualScore, CsiActualScore);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CsiPercent, CsiPercent);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NpsPercent, NpsPercent);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartnerSurveyID, PartnerSurveyID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SurveySentDateTime, SurveySentDateTime);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SurveyStartedDateTime, SurveyStartedDateTime);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SurveyCompletedDateTime, SurveyCompletedDateTime);
            // The flag is wrapped in a bool? that is never null, so the optional writer always
            // receives a value for the element that ReadXml reads as required.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsHotSheet, new bool?(IsHotSheet));
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.HotsheetAckDateTime, HotsheetAckDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreatedDateTime, CreatedDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ModifiedDateTime, ModifiedDateTime);
            CollectionXmlConverter.WriteFullXml(xmlWriter, Responses, XmlTag.Responses);
        }
        #endregion
    }
}
