using System;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
  /// <summary>
  /// Accounting export item for job deposits
  /// </summary>
  public class AccountingExportDepositItem : FENSALIX.Framework.XmlVersionConvertableBase
  {
    /// <summary>
    /// Public so that the collection's XmlCollection attributes and its read switch can match this
    /// tag. It must stay equal to XmlTag.Root.
    /// </summary>
    public const string XmlRootTag = "accountingExportDepositItem";

    #region Xml Constants
    // Do not change: used to define message schema

    private static class XmlTag
    {
      public const string Root = "accountingExportDepositItem";
      public const string AccountingTransactionID = "accountingTransactionID";
      public const string DepositNumber = "depositNumber";
      public const string Description = "description";
      public const string ReceiptCount = "receiptCount";
      public const string DepositDate = "depositDate";
      public const string TotalDeposit = "totalDeposit";
    }

    #endregion

    #region Public Accessors

    /// <summary>
    /// Apex key of the AccountingTransaction
    /// Do not change: used to define public schema
    /// </summary>
    public long AccountingTransactionID { get; set; }

    /// <summary>
    /// Deposit number
    /// Do not change: used to define public schema
    /// </summary>
    public string DepositNumber { get; set; }

    /// <summary>
    /// Description
    /// Do not change: used to define public schema
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// Receipt count
    /// Do not change: used to define public schema
    /// </summary>
    public int ReceiptCount { get; set; }

    /// <summary>
    /// Deposit date
    /// Do not change: used to define public schema
    /// </summary>
    public DateTime DepositDate { get; set; }

    /// <summary>
    /// Total deposit amount
    /// Do not change: used to define public schema
    /// </summary>
    public decimal TotalDeposit { get; set; }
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
        // All six elements are required and are read in the same order they are written. A message
        // that omits one, or reorders them, fails to read.
        AccountingTransactionID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.AccountingTransactionID);
        DepositNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DepositNumber);
        Description = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Description);
        ReceiptCount = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ReceiptCount);
        DepositDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.DepositDate);
        TotalDeposit = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TotalDeposit);
    }

    /// <summary>
    /// Provides XML export functionality
    /// </summary>
    /// <param name="xmlWriter"></param>
    /// <param name="versionNumber"></param>
    public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
    {
        // The order here must match ReadXml exactly, because the reader expects each element in
        // sequence.
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountingTransactionID, AccountingTransactionID);
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DepositNumber, DepositNumber);
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Description, Description);
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReceiptCount, ReceiptCount);
        // Unspecified mode writes the date without a time zone offset, so the receiver sees the
        // same wall clock value the shop entered, with no conversion.
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DepositDate, DepositDate, System.Xml.XmlDateTimeSerializationMode.Unspecified);
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalDeposit, TotalDeposit);
    }

    #endregion
  }
}
