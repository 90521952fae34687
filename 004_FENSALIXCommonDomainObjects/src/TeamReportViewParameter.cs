/*
 * Holds a report view parameter that lists team members as integer IDs, built on the generic list
 * parameter base. The base keeps the items in ValueList. This class supplies the integer parser
 * for string input, serialises the list with CollectionXmlConverter after the base fields, and
 * writes report XML as a list of display names looked up through the value provider.
 */
namespace FENSALIX.Common.DomainObjects
{
  using System.Collections.Generic;
  using System.Xml;

  using FENSALIX.Framework;
  using FENSALIX.Framework.Xml;

  public class TeamReportViewParameter : ReportViewListParameterBase<int>
  {
    public TeamReportViewParameter()
    {
    }

    public TeamReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value) :
        base(id, reportID, ReportParameterType.Team, displayName, displayIndex, isEditable, isExpanded, isValueNotSet, value)
    {
    }

    public TeamReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, IEnumerable<int> abstractWorkerIDs) :
        base(id, reportID, ReportParameterType.Team, displayName, displayIndex, isEditable, isExpanded, isValueNotSet, abstractWorkerIDs)
    {
    }

    /// <summary>
    /// Returns whatever list the base ValueList holds, which is the same list that ReadXml and
    /// WriteXml use.
    /// </summary>
    public List<int> AbstractWorkerIDs
    {
      get { return this.ValueList; }
    }

    /// <summary>
    /// Converts one text item into an ID; int.Parse throws FormatException on non-numeric text and
    /// OverflowException on values outside the Int32 range.
    /// </summary>
    protected override int convertFromString(string value)
    {
      return int.Parse(value);
    }

    #region XmlConvertableBase Implementation

    private static class XmlTag
    {
      public const string Root = "teamReportViewParameter";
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
      // A fresh list is assigned before reading, so earlier items are not mixed with those read
      // from XML.
      this.ValueList = new List<int>();
      CollectionXmlConverter.ReadFullXml(xmlReader, this.ValueList);
    }

    public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
    {
      base.WriteXml(xmlWriter, versionNumber);
      CollectionXmlConverter.WriteFullXml(xmlWriter, this.ValueList);
    }

    #endregion XmlConvertableBase Implementation

    public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlReportTag.DisplayName, DisplayName);
      //start the list element
      xmlWriter.WriteStartElement(XmlReportTag.List);
      //write each of the items in this list
      foreach (int abstractWorkerID in this.AbstractWorkerIDs)
      {
        // Each ID is written as its display name from the value provider, not as the number.
        xmlWriter.WriteElementString(XmlReportTag.Item, valueProvider.GetAbstractWorkerDisplayName(abstractWorkerID));
      }
      xmlWriter.WriteEndElement();
    }
  }
}
