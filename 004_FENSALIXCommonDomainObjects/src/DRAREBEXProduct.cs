/*
 * Three versioned XML records, in which a response may embed a question and a question may embed a
 * metric type. Each ReadXml and WriteXml takes a version number and passes it down to the records
 * it nests. An embedded record is written only when it is non-null. It is read only when the
 * reader's current element name equals that record's root tag, which each nested type exposes
 * through a static XmlRootTag. Reads follow the write order element for element.
 */
#region Using Directives

using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

#endregion

namespace FENSALIX.Common.DomainObjects
{
    #region CsiMetricType

    /// <summary>
    /// Metric type entry built on IDMapBase. The base class's own elements are read and written
    /// before code and desc.
    /// </summary>
    public class CsiMetricType : IDMapBase
    {

        #region Public Properties

        public string Code { get; set; }
        public string Desc { get; set; }

        #endregion

        #region XmlConvertableBase Implementation

        /// <summary>
        /// Static so that CsiQuestion can compare the reader's current element name with it before
        /// any CsiMetricType instance exists.
        /// </summary>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Overrides the base class's protected, lowercase root-name member rather than the public
        /// XmlTagRoot that the other records override.
        /// </summary>
        protected override string xmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            //NOTE: there is no way to know if this is the first element being read
            base.ReadXml(xmlReader, versionNumber);

            // Code follows whatever the base call read. The base call must stay first here and in
            // WriteXml, or the two sequences stop matching.
            Code = xmlReader.ReadRequiredElement(XmlTag.Code);
            Desc = xmlReader.ReadOptionalElement(XmlTag.Desc);
        } 

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);

            xmlWriter.WriteRequiredElement(XmlTag.Code, Code);
            xmlWriter.WriteOptionalElement(XmlTag.Desc, Desc);
        }

        #endregion

        #region XmlTag

        /// <summary>
        /// Derives from ListConvertableBase.XmlTag, so any tag constants declared there can be
        /// reached through this class alongside code and desc.
        /// </summary>
        private class XmlTag : ListConvertableBase.XmlTag
        {

            public const string Root = "csiMetricType";
            public const string Code = "code";
            public const string Desc = "desc";

        }

        #endregion

    }

    #endregion

    #region CsiQuestion

    /// <summary>
    /// Versioned question record. UniqueQuestionID is the only element written with
    /// WriteRequiredElement. The ID, text, score and creation time are optional, and the metric
    /// type is conditional.
    /// </summary>
    public class CsiQuestion : XmlVersionConvertableBase
    {

        #region Public Properties

        public int? ID { get; set; }
        public string UniqueQuestionID { get; set; }
        public string Question { get; set; }
        public decimal? PossibleScore { get; set; }
        public CsiMetricType MetricType { get; set; }
        public DateTime? CreatedDateTime { get; set; }

        #endregion

        #region XmlConvertableBase Implementation

        /// <summary>
        /// Static for the same reason as CsiMetricType.XmlRootTag: CsiResponse tests the reader's
        /// current element name against it before creating a question.
        /// </summary>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            //NOTE: there is no way to know if this is the first element being read
            ID = xmlReader.ReadOptionalElementAsInt32(XmlTag.ID);
            UniqueQuestionID = xmlReader.ReadRequiredElement(XmlTag.UniqueQuestionID);
            Question = xmlReader.ReadOptionalElement(XmlTag.Question);
            PossibleScore = xmlReader.ReadOptionalElementAsDecimal(XmlTag.PossibleScore);

            // Descends into a metric type only when the current element is csiMetricType.
            // Otherwise MetricType is left unassigned and the reader moves on to createdDateTime.
            // For example, XML written with MetricType null goes straight from possibleScore to
            // createdDateTime, so the name test fails and no metric type is created.
            if (xmlReader.Name == CsiMetricType.XmlRootTag)
            {
                MetricType = new CsiMetricType();
                // The same versionNumber is passed down, so the nested record reads under the
                // enclosing record's version.
                MetricType.ReadFullXml(xmlReader, versionNumber);
            }
            CreatedDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.CreatedDateTime);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteOptionalElement(XmlTag.ID, ID);
            xmlWriter.WriteRequiredElement(XmlTag.UniqueQuestionID, UniqueQuestionID);
            xmlWriter.WriteOptionalElement(XmlTag.Question, Question);
            xmlWriter.WriteOptionalElement(XmlTag.PossibleScore, PossibleScore);

            // A null metric type writes no element at all, which is exactly the case that the name
            // test in ReadXml relies on.
            if (MetricType != null)
                MetricType.WriteFullXml(xmlWriter, versionNumber);
            
            xmlWriter.WriteOptionalElement(XmlTag.CreatedDateTime, CreatedDateTime);
        }

        #endregion

        #region XmlTag

        private static class XmlTag
        {
            public const string Root = "csiQuestion";
            public const string ID = "id";
            public const string UniqueQuestionID = "uniqueQuestionID";
            public const string Question = "question";
            public const string PossibleScore = "possibleScore";
            public const string CreatedDateTime = "createdDateTime";
        }

        #endregion

    }

    #endregion

    #region CsiResponse

    /// <summary>
    /// Versioned answer to one question within a survey. SurveyID is the only element written with
    /// WriteRequiredElement, and the embedded question is optional.
    /// </summary>
    public class CsiResponse : XmlVersionConvertableBase
    {

        #region XmlConvertableBase implementation

        public override string XmlTagRoot 
        {
            get { return XmlTag.Root; }
        }

        #endregion

        #region Public Properties

        public long? ID { get; set; }
        public long SurveyID { get; set; }
        public CsiQuestion Question { get; set; }
        public string Response { get; set; }
        public decimal? ResponseScore { get; set; }
        public string Notes { get; set; }
        public DateTime? CreatedDateTime { get; set; }
        
        #endregion

        #region XmlConvertableBase Implementation

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            //NOTE: there is no way to know if this is the first element being read
            ID = xmlReader.ReadOptionalElementAsInt64(XmlTag.ID);
            SurveyID = xmlReader.ReadRequiredElementAsInt64(XmlTag.SurveyID);

            // Uses the same presence test as the metric type. The question is read only when the
            // reader sits on a csiQuestion element, so a response written without one leaves
            // Question unassigned.
            if (xmlReader.Name == CsiQuestion.XmlRootTag)
            {
                Question = new CsiQuestion();
                Question.ReadFullXml(xmlReader, versionNumber);
            }

            Response = xmlReader.ReadOptionalElement(XmlTag.Response);
            ResponseScore = xmlReader.ReadOptionalElementAsDecimal(XmlTag.ResponseScore);
            Notes = xmlReader.ReadOptionalElement(XmlTag.Notes);
            CreatedDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.CreatedDateTime);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteOptionalElement(XmlTag.ID, ID);
            xmlWriter.WriteRequiredElement(XmlTag.SurveyID, SurveyID);

            // Skipping a null question here keeps the output aligned with the name test in
            // ReadXml.
            if (Question != null)
                Question.WriteFullXml(xmlWriter, versionNumber);

            xmlWriter.WriteOptionalElement(XmlTag.Response, Response);
            xmlWriter.WriteOptionalElement(XmlTag.ResponseScore, ResponseScore);
            xmlWriter.WriteOptionalElement(XmlTag.Notes, Notes);
            xmlWriter.WriteOptionalElement(XmlTag.CreatedDateTime, CreatedDateTime);
        }

        #endregion

        #region XmlTag

        private static class XmlTag
        {
            public const string Root = "csiResponse";
            public const string ID = "id";
            public const string SurveyID = "surveyID";
            public const string Response = "response";
            public const string ResponseScore = "responseScore";
            public const string Notes = "notes";
            public const string CreatedDateTime = "createdDateTime";
        }

        #endregion

    }

    #endregion


}
