/*
 * Holds a report view parameter that selects at most one part account, stored as a nullable ID and
 * exposed to the base class as the string Value. The constructors either parse a string through
 * the Value setter or take the ID directly. ReadXml also routes the XML text through that setter,
 * so parsing and checking happen in one place. WriteXml and WriteReportXml both emit the same
 * string, which is empty when no account is set.
 */
namespace FENSALIX.Common.DomainObjects
{
  using System;
  using System.Xml;

  using FENSALIX.Framework;
  using FENSALIX.Framework.Xml;

  public sealed class PartAccountReportViewParameter : ReportViewParameterBase
  {
    #region Private Classes

    private static class XmlTag
    {
      public const string Root = "partAccountReportViewParameter";
      public const string PartAccountID = "partAccountID";
    }

    #endregion Private Classes

    public PartAccountReportViewParameter()
    {
    }

    public PartAccountReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value) :
        base(id, reportID, ReportParameterType.PartAccount, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
    {
      this.Value = value;
    }

    public PartAccountReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, int? partAccountID) :
        base(id, reportID, ReportParameterType.PartAccount, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
    {
      this.PartAccountID = partAccountID;
    }

    public int? PartAccountID { get; private set; }

    /// <summary>
    /// The getter formats the ID, so ID 42 gives "42" and a null ID gives an empty string.
    /// </summary>
    public override string Value
    {
      get
      {
        return string.Format("{0}", PartAccountID);
      }

      protected set
      {
        // Null or empty text clears the ID, so the empty string produced for a null ID reads back
        // as null.
        if (string.IsNullOrEmpty(value))
        {
          this.PartAccountID = null;
        }
        else
        {
          // Splitting on the inherited separators and asserting exactly one piece rejects text
          // that holds several values; the single piece is then converted with ToNullableInt32.
          string[] splitValue = value.Split(SeperatorArray);
          Asserter.Assert(splitValue.Length == 1, "Invalid value passed to PartAccountID: " + value);
          this.PartAccountID = splitValue[0].ToNullableInt32();
        }
      }
    }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    public static string XmlRootTag
    {
      get { return XmlTag.Root; }
    }

    public override void ReadXml(XmlReader xmlReader, int versionNumber)
    {
      base.ReadXml(xmlReader, versionNumber);
      // Assigns through the Value setter rather than PartAccountID, so text read from XML gets the
      // same separator check as constructor input.
      this.Value = xmlReader.ReadOptionalElement(XmlTag.PartAccountID);
    }

    public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
    {
      base.WriteXml(xmlWriter, versionNumber);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PartAccountID, this.Value);
    }

    public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlReportTag.DisplayName, this.DisplayName);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PartAccountID, this.Value);
    }
  }
}
