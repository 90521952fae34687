/*
 * Turns a mixed list of accounting export items into one versioned XML collection element and
 * back. ReadXml picks the item class from each child element's tag, and WriteXml picks the write
 * call from each item's runtime type. Only the regular, receipt and deposit item tags are read
 * back. Any other child element, including one written through the fallback branch, is skipped on
 * read.
 */
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
  [XmlCollection(TagItem = AccountingExportReceiptItem.XmlRootTag)]
  [XmlCollection(TagItem = AccountingExportItem.XmlRootTag)]
  [XmlCollection(TagItem = AccountingExportVendorTransactionDetail.XmlRootTag)]
  [XmlCollection(TagItem = AccountingExportDepositItem.XmlRootTag)]
  public class AccountingExportItemBaseCollection : FENSALIX.Framework.XmlVersionConvertableBase
  {
    #region Xml Constants
    // Do not change: used to define message schema

    private static class XmlTag
    {
      public const string Root = "accountingExportItemCollection";
    }

    #endregion
    #region Class Data

    /// <summary>
    /// The field is readonly, but the list is not. ReadXml appends to it, so reading into a
    /// non-empty collection keeps the items already there.
    /// </summary>
    public readonly List<XmlConvertableBase> Items;

    #endregion

    #region Constructors

    public AccountingExportItemBaseCollection()
      : this(new List<XmlConvertableBase>())
    {
    }

    public AccountingExportItemBaseCollection(List<XmlConvertableBase> exportItems)
    {
      // The caller's list is stored as is, not copied, so the caller and Items share the same
      // list.
      Items = exportItems;
    }

    #endregion

    #region FENSALIX.Framework.XmlVersionConvertableBase Implementation

    /// <summary>
    /// The root element tag
    /// </summary>
    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Provides XML import functionality
    /// </summary>
    /// <param name="xmlReader"></param>
    public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
    {
      // The loop stops when the reader's current name matches the root tag, the collection's end
      // tag. Each branch must move the reader past one child, or the loop never ends.
      while (xmlReader.Name != XmlTagRoot)
      {
        switch (xmlReader.Name)
        {
          // Only these three types are read back. Any other element is skipped.
          case AccountingExportItem.XmlRootTag:
            Items.Add(new AccountingExportItem().ReadFullXml(xmlReader, versionNumber));
            break;

          case AccountingExportReceiptItem.XmlRootTag:
            Items.Add(new AccountingExportReceiptItem().ReadFullXml(xmlReader, versionNumber));
            break;

          case AccountingExportDepositItem.XmlRootTag:
            Items.Add(new AccountingExportDepositItem().ReadFullXml(xmlReader, versionNumber));
            break;

          default:
            // Skip moves past the whole unknown element, children included.
            xmlReader.Skip();
            break;
        }
      }
    }

    /// <summary>
    /// Provides XML export functionality
    /// </summary>
    /// <param name="xmlWriter"></param>
    public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
    {
      foreach (var item in Items)
      {
        if (item is AccountingExportItem)
        {
          (item as AccountingExportItem).WriteFullXml(xmlWriter, versionNumber);
        }
        else if (item is AccountingExportReceiptItem)
        {
          (item as AccountingExportReceiptItem).WriteFullXml(xmlWriter, versionNumber);
        }
        else if (item is AccountingExportDepositItem)
        {
          (item as AccountingExportDepositItem).WriteFullXml(xmlWriter, versionNumber);
        }
        else
        {
          // This branch uses the unversioned write, so versionNumber is not passed to these items.
          item.WriteFullXml(xmlWriter);
        }
      }
    }

    #endregion
  }
}
