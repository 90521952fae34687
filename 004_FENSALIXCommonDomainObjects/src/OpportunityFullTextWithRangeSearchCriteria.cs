using System;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
  /// <summary>
  /// Encapsulates fulltext with range search criteria filters.
  /// </summary>
  public sealed class OpportunityFullTextWithRangeSearchCriteria : OpportunitySearchCriteriaBase
  {
    /// <summary>
    /// Constructs an instance.
    /// </summary>
    public OpportunityFullTextWithRangeSearchCriteria()
    {
    }

    /// <summary>
    /// Constructs an instance with the specified <see cref="OpportunitySearchScope"/> argument.
    /// </summary>
    /// <param name="searchScope">Opportunity search scope.</param>
    public OpportunityFullTextWithRangeSearchCriteria(OpportunitySearchScope searchScope)
      : base(searchScope)
    {
    }

    /// <summary>
    /// Quick search terms.
    /// </summary>
    public string QuickSearchTerms { get; set; }

    /// <summary>
    /// Search range type.
    /// </summary>
    public OpportunitySearchRangeType? SearchRangeType { get; set; }

    /// <summary>
    /// From date. 
    /// </summary>
    public DateTime? BeginDate { get; set; }

    /// <summary>
    /// End date. 
    /// </summary>
    public DateTime? EndDate { get; set; }

    /// <summary>
    /// Populates an instance from XML read by the specified <see cref="System.Xml.XmlReader"/> argument.
    /// </summary>
    /// <param name="xmlReader">Xml reader.</param>
    public override void ReadXml(System.Xml.XmlReader xmlReader)
    {
      // Base elements come first; every read below depends on the reader being positioned after
      // them.
      base.ReadXml(xmlReader);
      // These four optional reads must keep the same order as the writes in WriteXml, since each
      // expects its element next in sequence.
      this.QuickSearchTerms = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.QuickSearchTerms);
      // The range type is read by enum name, so renaming an OpportunitySearchRangeType member
      // breaks documents written with the old name.
      this.SearchRangeType = XmlUtility.ReadOptionalElementAsEnumName<OpportunitySearchRangeType>(xmlReader, XmlTag.SearchRangeType);
      // Begin and end dates are independent optionals; nothing here checks that BeginDate precedes
      // EndDate or that both are present.
      this.BeginDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.BeginDate);
      this.EndDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.EndDate);
    }

    /// <summary>
    /// Writes an instance to XML using the specified <see cref="System.Xml.XmlWriter"/> argument.
    /// </summary>
    /// <param name="xmlWriter">Xml writer.</param>
    public override void WriteXml(System.Xml.XmlWriter xmlWriter)
    {
      base.WriteXml(xmlWriter);

      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.QuickSearchTerms, this.QuickSearchTerms);
      // The nullable range type and dates go through the optional writer, so a null property
      // yields no element on the wire.
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SearchRangeType, this.SearchRangeType);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.BeginDate, this.BeginDate);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EndDate, this.EndDate);
    }

    private class XmlTag
    {
      public const string QuickSearchTerms = "quickSearchTerms";
      public const string SearchRangeType = "searchRangeType";
      public const string BeginDate = "beginDate";
      public const string EndDate = "endDate";
    }
  }
}
