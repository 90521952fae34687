/*
 * Holds a report view parameter that filters by payer internal type, kept as a nullable enum where
 * null means no type is chosen. The string constructor and the Value setter parse enum names, and
 * the typed constructor assigns directly. ReadXml and WriteXml store the enum under the payerType
 * element. WriteReportXml prints the enum's description, or All when unset.
 */
namespace FENSALIX.Common.DomainObjects
{
  using System;
  using System.Xml;

  using FENSALIX.Framework;
  using FENSALIX.Framework.Xml;

  public sealed class PayerInternalReportViewParameter : ReportViewParameterBase
  {
    #region Private Classes

    private static class XmlTag
    {
      public const string Root = "payerInternalReportViewParameter";
      public const string PayerType = "payerType";
    }

    #endregion Private Classes

    public PayerInternalReportViewParameter()
    {
    }

    public PayerInternalReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value) :
        base(id, reportID, ReportParameterType.PayerInternalType, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
    {
      this.Value = value;
    }

    public PayerInternalReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, PayerInternalType payerInternalType) :
        base(id, reportID, ReportParameterType.PayerInternalType, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
    {
      this.PayerInternalType = payerInternalType;
    }

    public override string Value
    {
      get
      {
        // Formats the enum name, or an empty string when no type is set.
        return string.Format("{0}", PayerInternalType);
      }

      protected set
      {
        // Null or empty text leaves the current type unchanged instead of clearing it. Enum.Parse
        // throws ArgumentException for text that is neither a defined name nor a number.
        if (!string.IsNullOrEmpty(value))
        {
          this.PayerInternalType = (PayerInternalType)Enum.Parse(typeof(PayerInternalType), value);
        }
      }
    }

    public PayerInternalType? PayerInternalType { get; set; }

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
      // The element is read as optional, matching the WriteOptionalElement call in WriteXml.
      this.PayerInternalType = xmlReader.ReadOptionalElementAsEnumName<PayerInternalType>(XmlTag.PayerType);
    }

    public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
    {
      base.WriteXml(xmlWriter, versionNumber);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PayerType, this.PayerInternalType);
    }

    public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlReportTag.DisplayName, this.DisplayName);
      // An unset type prints All; otherwise the description from EnumUtility is printed rather
      // than the enum name that WriteXml stores.
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayerType, this.PayerInternalType.HasValue ? EnumUtility.GetDescription(this.PayerInternalType.Value) : "All");
    }
  }
}
