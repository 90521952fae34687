/*
 * Carries a receipt import type and its list of ReceiptImportItem entries, and converts both to
 * and from XML under a receiptImportCollection root. The type element comes first, then the items
 * through CollectionXmlConverter.
 */
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
  public sealed class ReceiptImportCollection
    : XmlConvertableBase
  {
    #region Private Types
    private static class XmlTag
    {
      internal const string Root = "receiptImportCollection";
      internal const string Type = "type";
    }

    #endregion

    #region Fields

    /// <summary>
    /// Created once with the object and never replaced. Items hands out this same list, so callers
    /// add and remove items through it.
    /// </summary>
    private readonly List<ReceiptImportItem> _items = new List<ReceiptImportItem>();


    #endregion

    #region Properties

    public ReceiptImportType Type { get; set; }

    public List<ReceiptImportItem> Items
    {
      get { return this._items; }
    }

    #endregion

    #region XML serialization

    public ReceiptImportCollection() { }

    public ReceiptImportCollection(ReceiptImportType type)
    {
      Type = type;
    }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    public override void ReadXml(XmlReader xmlReader)
    {
      // The type is read as an enum member name and must come before the items, matching the order
      // WriteXml uses.
      Type = XmlUtility.ReadRequiredElementAsEnumName<ReceiptImportType>(xmlReader, XmlTag.Type);

      CollectionXmlConverter.ReadFullXml<ReceiptImportItem>(xmlReader, _items);
    }

    public override void WriteXml(XmlWriter xmlWriter)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Type, Type);

      CollectionXmlConverter.WriteFullXml<ReceiptImportItem>(xmlWriter, _items);
    }

    #endregion
  }
}
