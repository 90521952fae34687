using System.Xml;
using FENSALIX.Framework.Xml;
using FENSALIX.Framework;

namespace FENSALIX.One.DomainObjects
{
  /// <summary>
  /// Export line for repair order invoices and vendor items. It is keyed by the
  /// AccountingTransaction it came from, so a confirmation can be matched back to it.
  /// </summary>
  public class AccountingExportItem : FENSALIX.Framework.XmlVersionConvertableBase
  {
    /// <summary>
    /// Referenced by the collection attributes and the read switch. It must equal XmlTag.Root.
    /// </summary>
    public const string XmlRootTag = "accountingExportItem";

    #region Xml Constants
    // Do not change: used to define message schema

    private static class XmlTag
    {
      public const string Root = "accountingExportItem";
      public const string AccountingTransactionID = "accountingTransactionID";
      public const string RepairOrderNumber = "repairOrderNumber";
      public const string Owner = "owner";
      public const string Amount = "amount";
      public const string ReferenceNumber = "referenceNumber";
      public const string VendorName = "vendorName";
    }

    #endregion

    #region Public Accessors

    /// <summary>
    /// Apex key of the AccountingTransaction
    /// Do not change: used to define public schema
    /// </summary>
    public long AccountingTransactionID { get; set; }

    /// <summary>
    /// RepairOrder number
    /// Do not change: used to define public schema
    /// </summary>
    public string RepairOrderNumber { get; set; }

    /// <summary>
    /// Owner
    /// Do not change: used to define public schema
    /// </summary>
    public string Owner { get; set; }

    /// <summary>
    /// Amount
    /// Do not change: used to define public schema
    /// </summary>
    public decimal Amount { get; set; }

    /// <summary>
    /// ReferenceNumber
    /// Do not change: used to define public schema
    /// </summary>
    public string ReferenceNumber { get; set; }

    /// <summary>
    /// Vendor name
    /// Do not change: used to define public schema
    /// </summary>
    public string VendorName { get; set; }
    #endregion

    #region FENSALIX.Framework.XmlVersionConvertableBase Implementation

    /// <summary>
    /// The XML root tag
    /// </summary>
    public override string XmlTagRoot
    {
      get { return XmlRootTag; }
    }

    /// <summary>
    /// Provides XML import functionality
    /// </summary>
    /// <param name="xmlReader"></param>
    /// <param name="versionNumber"></param>
    public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
    {
      // Every field is required, including ReferenceNumber and VendorName, so the writer must
      // supply each element, even for a null string, or reading back fails.
      AccountingTransactionID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.AccountingTransactionID);
      RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
      Owner = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Owner);
      Amount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.Amount);
      ReferenceNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ReferenceNumber);
      VendorName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.VendorName);
    }

    /// <summary>
    /// Provides XML export functionality
    /// </summary>
    /// <param name="xmlWriter"></param>
    /// <param name="versionNumber"></param>
    public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
    {
      // Keep the same element order as ReadXml.
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountingTransactionID, AccountingTransactionID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Owner, Owner);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Amount, Amount);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReferenceNumber, ReferenceNumber);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VendorName, VendorName);
    }

    #endregion
  }
}
