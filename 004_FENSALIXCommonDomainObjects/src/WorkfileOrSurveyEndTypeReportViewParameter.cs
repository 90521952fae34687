/*
 * Holds a report view parameter that selects one workfile-or-survey end type, stored as a
 * non-nullable enum. String input is parsed by enum name through the Value setter, and typed input
 * is assigned directly. ReadXml and WriteXml store the value as a required element after the base
 * fields. WriteReportXml prints the enum's description for display.
 */
namespace FENSALIX.Common.DomainObjects
{
  using System;
  using System.Xml;

  using FENSALIX.Framework;
  using FENSALIX.Framework.Xml;

  public sealed class WorkfileOrSurveyEndTypeReportViewParameter : ReportViewParameterBase
  {
    #region Private Classes

    private static class XmlTag
    {
      public const string Root = "workfileOrSurveyEndTypeReportViewParameter";
      public const string WorkfileOrSurveyEndType = "workfileOrSurveyEndType";
    }

    #endregion Private Classes

    #region Constructors

    public WorkfileOrSurveyEndTypeReportViewParameter()
    {
    }

    public WorkfileOrSurveyEndTypeReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value) :
        base(id, reportID, ReportParameterType.WorkfileOrSurveyEndType, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
    {
      this.Value = value;
    }

    public WorkfileOrSurveyEndTypeReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, WorkfileOrSurveyEndType workfileOrSurveyEndType) :
        base(id, reportID, ReportParameterType.WorkfileOrSurveyEndType, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
    {
      this.WorkfileOrSurveyEndType = workfileOrSurveyEndType;
    }

    #endregion Constructors

    #region Public Properties

    /// <summary>
    /// Because the enum cannot be null, the getter always yields a non-empty name, or a number for
    /// an undefined value.
    /// </summary>
    public override string Value
    {
      get
      {
        return string.Format("{0}", WorkfileOrSurveyEndType);
      }

      protected set
      {
        // Null or empty text is ignored, so the type keeps its previous value, which for a new
        // instance is the enum default. Enum.Parse is case-sensitive here and throws
        // ArgumentException for unknown names.
        if (!string.IsNullOrEmpty(value))
        {
          this.WorkfileOrSurveyEndType = (WorkfileOrSurveyEndType)Enum.Parse(typeof(WorkfileOrSurveyEndType), value);
        }
      }
    }

    /// <summary>
    /// Has no null state, so every instance carries some end type, even one built with the
    /// parameterless constructor.
    /// </summary>
    public WorkfileOrSurveyEndType WorkfileOrSurveyEndType { get; set; }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    public static string XmlRootTag
    {
      get { return XmlTag.Root; }
    }

    #endregion Public Properties

    #region Public Methods

    public override void ReadXml(XmlReader xmlReader, int versionNumber)
    {
      base.ReadXml(xmlReader, versionNumber);
      // Read as a required element, so the XML must contain a value for it.
      this.WorkfileOrSurveyEndType = xmlReader.ReadRequiredElementAsEnumName<WorkfileOrSurveyEndType>(XmlTag.WorkfileOrSurveyEndType);
    }

    public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
    {
      base.WriteXml(xmlWriter, versionNumber);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkfileOrSurveyEndType, this.WorkfileOrSurveyEndType);
    }

    public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlReportTag.DisplayName, this.DisplayName);
      // Prints the description rather than the enum name used in WriteXml; there is no All
      // fallback because a value is always present.
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkfileOrSurveyEndType, EnumUtility.GetDescription(this.WorkfileOrSurveyEndType));
    }

    #endregion Public Methods
  }
}
