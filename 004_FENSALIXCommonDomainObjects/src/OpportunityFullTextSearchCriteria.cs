using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
  /// <summary>
  /// Encapsulates full-text search criteria filters.
  /// </summary>
  public sealed class OpportunityFullTextSearchCriteria : OpportunitySearchCriteriaBase
  {
    /// <summary>
    /// Constructs an instance.
    /// </summary>
    public OpportunityFullTextSearchCriteria()
    {
    }

    /// <summary>
    /// Constructs an instance with the specified <see cref="OpportunitySearchScope"/> argument.
    /// </summary>
    /// <param name="searchScope">Opportunity search scope.</param>
    public OpportunityFullTextSearchCriteria(OpportunitySearchScope searchScope)
      : base(searchScope)
    {
    }

    /// <summary>
    /// Quick search terms.
    /// </summary>
    public string QuickSearchTerms { get; set; }

    /// <summary>
    /// Populates an instance from XML read by the specified <see cref="System.Xml.XmlReader"/> argument.
    /// </summary>
    /// <param name="xmlReader">Xml reader.</param>
    public override void ReadXml(System.Xml.XmlReader xmlReader)
    {
      // The base class reads its elements first; the reader is sequential, so the derived element
      // must follow them in the same order WriteXml emits.
      base.ReadXml(xmlReader);

      // Optional, so a document without the element leaves QuickSearchTerms null rather than
      // failing.
      QuickSearchTerms = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.QuickSearchTerms);
    }

    /// <summary>
    /// Writes an instance to XML using the specified <see cref="System.Xml.XmlWriter"/> argument.
    /// </summary>
    /// <param name="xmlWriter">Xml writer.</param>
    public override void WriteXml(System.Xml.XmlWriter xmlWriter)
    {
      base.WriteXml(xmlWriter);

      // Written after the base elements to match the read order; a null value is passed to the
      // optional writer rather than forced to an empty element.
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.QuickSearchTerms, this.QuickSearchTerms);
    }

    private class XmlTag
    {
      public const string QuickSearchTerms = "quickSearchTerms";
    }
  }
}
