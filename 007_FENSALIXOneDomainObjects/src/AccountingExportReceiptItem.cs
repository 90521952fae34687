using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
  /// <summary>
  /// Export line for repair order payments and receipts. IsAdjustment was added in a later schema
  /// version, so it is optional on read.
  /// </summary>
  public class AccountingExportReceiptItem : FENSALIX.Framework.XmlVersionConvertableBase
  {
    /// <summary>
    /// Must equal XmlTag.Root, and is used by the collection to route elements to this type.
    /// </summary>
    public const string XmlRootTag = "accountingExportReceiptItem";

    #region Xml Constants
    // Do not change: used to define message schema

    private static class XmlTag
    {
      public const string Root = "accountingExportReceiptItem";
      public const string AccountingTransactionID = "accountingTransactionID";
      public const string RepairOrderNumber = "repairOrderNumber";
      public const string Owner = "owner";
      public const string Amount = "amount";
      public const string ReferenceNumber = "referenceNumber";
      public const string ReceiptTypeName = "receiptTypeName";
      public const string IsAdjustment = "isAdjustment";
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
    /// Owner's name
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
    /// Name of type of receipt
    /// Do not change: used to define public schema
    /// </summary>
    public string ReceiptTypeName { get; set; }

    /// <summary>
    /// IsAdjustment
    /// Do not change: used to define public schema
    /// </summary>
    public bool IsAdjustment { get; set; }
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
      AccountingTransactionID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.AccountingTransactionID);
      RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
      Owner = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Owner);
      Amount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.Amount);
      ReferenceNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ReferenceNumber);
      ReceiptTypeName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ReceiptTypeName);
      // Older messages lack this element, so a missing value is treated as not an adjustment.
      IsAdjustment = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsAdjustment) ?? false;
    }

    /// <summary>
    /// Provides XML export functionality
    /// </summary>
    /// <param name="xmlWriter"></param>
    /// <param name="versionNumber"></param>
    public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountingTransactionID, AccountingTransactionID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Owner, Owner);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Amount, Amount);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReferenceNumber, ReferenceNumber);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReceiptTypeName, ReceiptTypeName);
      // The flag is only emitted when the message version is 19 or later, which keeps output valid
      // for receivers on earlier schemas.
      XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsAdjustment, versionNumber, 19, IsAdjustment);
    }

    #endregion
  }
}
