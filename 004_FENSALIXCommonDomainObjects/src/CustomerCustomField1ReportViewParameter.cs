namespace FENSALIX.Common.DomainObjects
{
  using System;
  using System.Xml;

  using FENSALIX.Framework;
  using FENSALIX.Framework.Xml;

  /// <summary>
  /// Customer Custom Field 1 Report View Parameter.
  /// </summary>
  public class CustomerCustomField1ReportViewParameter : ReportViewParameterBase
  {
    #region Private Classes

    private static class XmlTag
    {
      public const string Root = "customerCustomField1ReportViewParameter";
      public const string CustomFieldID = "customFieldID";
    }

    #endregion Private Classes

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="CustomerCustomField1ReportViewParameter"/> class.
    /// </summary>
    public CustomerCustomField1ReportViewParameter()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CustomerCustomField1ReportViewParameter"/> class.
    /// </summary>
    /// <param name="id">ID</param>
    /// <param name="reportID">Report ID.</param>
    /// <param name="displayName">Display name.</param>
    /// <param name="displayIndex">Display index.</param>
    /// <param name="isEditable">Is editable / read-only.</param>
    /// <param name="isExpanded">Is expanded.</param>
    /// <param name="isValueNotSet">Is Value Not Set</param>
    /// <param name="value">Report view parameter value.</param>
    public CustomerCustomField1ReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value) :
        base(id, reportID, ReportParameterType.CustomerCustomField1, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
    {
      this.Value = value;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CustomerCustomField1ReportViewParameter"/> class.
    /// </summary>
    /// <param name="id">ID</param>
    /// <param name="reportID">Report ID.</param>
    /// <param name="displayName">Display name.</param>
    /// <param name="displayIndex">Display index.</param>
    /// <param name="isEditable">Is editable / read-only.</param>
    /// <param name="isExpanded">Is expanded.</param>
    /// <param name="isValueNotSet">Is Value Not Set</param>
    /// <param name="customFieldID">Customer Custom Field 1 ID.</param>
    public CustomerCustomField1ReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, int? customFieldID) :
        base(id, reportID, ReportParameterType.CustomerCustomField1, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
    {
      this.CustomFieldID = customFieldID;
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
        // The ID is formatted through a format string so that a null ID becomes an empty string
        // rather than throwing.
        return string.Format("{0}", this.CustomFieldID);
      }

      protected set
      {
        // A null value leaves the current ID untouched, while an empty string clears it to null;
        // any other text must parse as an int or int.Parse throws.
        if (value != null)
        {
          this.CustomFieldID = string.IsNullOrEmpty(value) ? (int?)null : int.Parse(value);
        }
      }
    }

    /// <summary>
    /// Gets or sets Customer Custom Field 1 ID.
    /// </summary>
    public int? CustomFieldID { get; private set; }

    /// <summary>
    /// Gets NotSetAdjustedValue.
    /// </summary>
    public int? NotSetAdjustedValue
    {
      get
      {
        // When the parameter is marked as not set, callers get -1 instead of the stored ID, so -1
        // must not be used as a real field ID.
        return this.IsValueNotSet ? (int?)(-1) : this.CustomFieldID;
      }
    }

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
      // The base fields are read first because they precede the custom field ID in the stream;
      // swapping the calls breaks reading.
      base.ReadXml(xmlReader, versionNumber);
      this.CustomFieldID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.CustomFieldID);
    }

    /// <summary>
    /// Convert report view parameter to XML.
    /// </summary>
    /// <param name="xmlWriter">XML writer.</param>
    /// <param name="versionNumber">The version number.</param>
    public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
    {
      base.WriteXml(xmlWriter, versionNumber);
      // A null ID writes no element, which ReadXml reads back as null, so the round trip keeps
      // null.
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomFieldID, this.CustomFieldID);
    }

    /// <summary>
    /// Write report XML.
    /// </summary>
    /// <param name="xmlWriter">The XML writer.</param>
    /// <param name="valueProvider">The value provider.</param>
    public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlReportTag.DisplayName, this.DisplayName);
      // The report output always has the element, and it is empty when no ID is set.
      xmlWriter.WriteElementString(XmlTag.CustomFieldID, this.Value);
    }

    #endregion Public Methods
  }
}
