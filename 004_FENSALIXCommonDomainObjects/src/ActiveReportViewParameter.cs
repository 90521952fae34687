/*
 * A report parameter holding a three-state flag, tagged as ReportParameterType.Active. The flag is
 * stored as bool? and exposed as text through Value. The getter formats the flag and the protected
 * setter parses it, so the string constructor and ReadXml both go through that one conversion.
 * ReadXml and WriteXml add a single required flag element after the base's elements, and
 * WriteReportXml writes the display name and the same flag text.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class ActiveReportViewParameter : ReportViewParameterBase
    {   
        #region Constructors

        public ActiveReportViewParameter()
        {
        }

        public ActiveReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value)
            : base(id, reportID, ReportParameterType.Active, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            Value = value;
        }

        public ActiveReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, bool? flag)
            : base(id, reportID, ReportParameterType.Active, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            Flag = flag;
        }

        #endregion

        #region Public Properties

        public bool? Flag { get; private set; }

        #endregion        

        #region Overridden Properties

      public override string Value
      {
         get
         {
            // Interpolation gives "True" or "False", and an empty string when Flag is null.
            return $"{Flag}";
         }
         protected set
         {
            // Null or empty text, such as a flag element written from a null Flag, reads back as
            // null.
            if (string.IsNullOrEmpty(value))
            {
               Flag = null;
            }
            else
            {
               // Exactly one piece must remain after splitting on SeperatorArray; otherwise the
               // assertion reports the whole value.
               var parameters = value.Split(SeperatorArray);
               Asserter.Assert(parameters.Length == 1, "Invalid value passed to ActiveParameter: " + value);
               // Text that TextConverter cannot turn into a boolean falls back to true rather than
               // null.
               Flag = TextConverter.ToNullableBoolean(parameters[0]) ?? true;
            }
         }
      }        

        #endregion

        #region IXmlConvartable Members

        public override string XmlTagRoot => XmlTag.Root;

        public static string XmlRootTag => XmlTag.Root;

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);
            Value = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Flag);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Flag, Value);
        }

        #endregion

        #region Report Xml Writer Method

        public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
        {            
            XmlUtility.WriteRequiredElement(xmlWriter, "displayName", DisplayName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Flag, Value);
        }

        #endregion

        private static class XmlTag
        {
            public const string Root = "activeReportViewParameter";
            public const string Flag = "flag"; 
        }
    }
}
