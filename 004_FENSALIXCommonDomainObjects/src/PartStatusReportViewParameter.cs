namespace FENSALIX.Common.DomainObjects
{
  using System;
  using System.Xml;

  using FENSALIX.Framework;
  using FENSALIX.Framework.Xml;

  /// <summary>
  /// Part status report view parameter.
  /// </summary>
  public class PartStatusReportViewParameter : ReportViewParameterBase
  {
    #region Private Classes

    private static class XmlTag
    {
      public const string Root = "partStatusReportViewParameter";
      public const string PartStatusType = "partStatusType";
    }

    #endregion Private Classes

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="PartStatusReportViewParameter"/> class.
    /// </summary>
    public PartStatusReportViewParameter()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PartStatusReportViewParameter"/> class.
    /// </summary>
    /// <param name="id">ID</param>
    /// <param name="reportID">Report ID.</param>
    /// <param name="displayName">Display name.</param>
    /// <param name="displayIndex">Display index.</param>
    /// <param name="isEditable">Is editable / read-only.</param>
    /// <param name="isExpanded">Is expanded.</param>
    /// <param name="isValueNotSet">Is Value Not Set</param>
    /// <param name="value">Report view parameter value.</param>
    public PartStatusReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value) :
        base(id, reportID, ReportParameterType.PartStatusType, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
    {
      this.Value = value;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PartStatusReportViewParameter"/> class.
    /// </summary>
    /// <param name="id">ID</param>
    /// <param name="reportID">Report ID.</param>
    /// <param name="displayName">Display name.</param>
    /// <param name="displayIndex">Display index.</param>
    /// <param name="isEditable">Is editable / read-only.</param>
    /// <param name="isExpanded">Is expanded.</param>
    /// <param name="isValueNotSet">Is Value Not Set</param>
    /// <param name="partStatusType">Part status type.</param>
    public PartStatusReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, PartStatusType partStatusType) :
        base(id, reportID, ReportParameterType.PartStatusType, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
    {
      this.PartStatusType = partStatusType;
    }

    #endregion Constructors

    #region Public Properties

    /// <summary>
    /// Gets or sets the report view parameter value.
    /// </summary>
    public override string Value
    {
      get
      {
        // The enum name is written, so a null status gives an empty string and the value parses
        // back through Enum.Parse.
        return string.Format("{0}", this.PartStatusType);
      }

      protected set
      {
        // Null or empty input leaves the status as it was instead of clearing it. Text that is not
        // an enum name makes Enum.Parse throw.
        if (!string.IsNullOrEmpty(value))
        {
          this.PartStatusType = (PartStatusType)Enum.Parse(typeof(PartStatusType), value);
        }
      }
    }

    /// <summary>
    /// Gets or sets part status type.
    /// </summary>
    public PartStatusType? PartStatusType { get; set; }

    /// <summary>
    /// Gets the XML tag root.
    /// </summary>
    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Gets the XML root tag.
    /// </summary>
    public static string XmlRootTag
    {
      get { return XmlTag.Root; }
    }

    #endregion Public Properties

    #region Public Methods

    /// <summary>
    /// Reads the XML.
    /// </summary>
    /// <param name="xmlReader">The XML reader.</param>
    /// <param name="versionNumber">The version number.</param>
    public override void ReadXml(XmlReader xmlReader, int versionNumber)
    {
      base.ReadXml(xmlReader, versionNumber);
      // The element is read as an enum name, not a number, so renaming a PartStatusType member
      // breaks XML that is already stored.
      this.PartStatusType = XmlUtility.ReadOptionalElementAsEnumName<PartStatusType>(xmlReader, XmlTag.PartStatusType);
    }

    /// <summary>
    /// Convert report view parameter to XML.
    /// </summary>
    /// <param name="xmlWriter">XML writer.</param>
    /// <param name="versionNumber">The version number.</param>
    public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
    {
      base.WriteXml(xmlWriter, versionNumber);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PartStatusType, this.PartStatusType);
    }

    /// <summary>
    /// Write report XML.
    /// </summary>
    /// <param name="xmlWriter">The XML writer.</param>
    /// <param name="valueProvider">The value provider.</param>
    public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlReportTag.DisplayName, this.DisplayName);
      // With no status set, the report shows "All", and a set status shows its enum description
      // rather than its name.
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartStatusType, this.PartStatusType.HasValue ? EnumUtility.GetDescription(this.PartStatusType.Value) : "All");
    }

    #endregion Public Methods
  }
}
