using System;
using System.Xml;
using System.Collections.Generic;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
  /// <summary>
  /// Used to fill a <see cref="Entity.EntityCollectionBase"/> with 
  /// <see cref="FENSALIX.One.DomainObjects.AccountingTransaction"/>
  /// </summary>
  public class AccountingSearchCriteria : FENSALIX.Framework.XmlConvertableBase
  {
    #region Xml Constants

    // Do not change: used to define message schema
    private class XmlTag
    {
      public const string Root = "accountingSearchCriteria";
      public const string AccountingGroupID = "accountingGroupID";
      public const string LastTransactionDate = "lastTransactionDate";
      public const string IsRepairOrderInvoiceExport = "isRepairOrderInvoiceExport";
      public const string IsRepairOrderPaymentExport = "isRepairOrderPaymentExport";
      public const string IsVendorTransactionExport = "isVendorTransactionExport";
      public const string IsVendorInvoiceExport = "isVendorInvoiceExport";
      public const string IsVendorCreditExport = "isVendorCreditExport";
      public const string IsDepositExport = "isDepositExport";
      public const string ExcludedAccountingTransactions = "excludedAccountingTransactions";
      public const string ListItem = "item";
    }

    #endregion

    #region Constructors

    public AccountingSearchCriteria()
    {
      // Defaults to today, so a criteria object that is never given a date still searches up to
      // the current day.
      this.LastTransactionDate = DateTime.Today;

      // Starts as an empty list so that ReadXml's collection read and WriteXml have a list to use.
      this.ExcludedAccountingTransactions = new List<Int64>();
    }

    #endregion

    #region Public Accessors

    /// <summary>
    /// Do not change: used to define public schema
    /// </summary>
    public Int32 AccountingGroupID
    {
      get;
      set;
    }

    /// <summary>
    /// Do not change: used to define public schema
    /// </summary>
    public DateTime LastTransactionDate
    {
      get;
      set;
    }

    /// <summary>
    /// Do not change: used to define public schema
    /// </summary>
    public Boolean IsRepairOrderInvoiceExport
    {
      get;
      set;
    }

    /// <summary>
    /// Do not change: used to define public schema
    /// </summary>
    public Boolean IsRepairOrderPaymentExport
    {
      get;
      set;
    }

    /// <summary>
    /// Do not change: used to define public schema
    /// </summary>
    public Boolean IsVendorInvoiceExport
    {
      get;
      set;
    }

    /// <summary>
    /// Do not change: used to define public schema
    /// </summary>
    public Boolean IsVendorCreditExport
    {
      get;
      set;
    }

    /// <summary>
    /// Do not change: used to define public schema
    /// </summary>
    public Boolean IsDepositExport
    {
      get;
      set;
    }

    /// <summary>
    /// Do not change: used to define public schema
    /// </summary>
    public List<Int64> ExcludedAccountingTransactions
    {
      get;
      set;
    }

    #endregion

    #region FENSALIX.Framework.XmlConvertableBase Implementation

    /// <summary>
    /// The root XML tag
    /// </summary>
    public override String XmlTagRoot
    {
      get
      {
        return XmlTag.Root;
      }
    }

    /// <summary>
    /// Provides the functionality for importing the data from an XML element.
    /// </summary>
    /// <param name="xmlReader">The <see cref="System.Xml.XmlReader"/>.</param>
    public override void ReadXml(XmlReader xmlReader)
    {
      this.AccountingGroupID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.AccountingGroupID);
      this.LastTransactionDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.LastTransactionDate);
      this.IsRepairOrderInvoiceExport = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsRepairOrderInvoiceExport);
      this.IsRepairOrderPaymentExport = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsRepairOrderPaymentExport);

      // Older messages carried a single vendor transaction flag and no exclusion list. That flag
      // now sets both the invoice and the credit export, and exclusions reset to empty.
      if (xmlReader.Name == XmlTag.IsVendorTransactionExport)
      {
        this.IsVendorInvoiceExport = this.IsVendorCreditExport = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsVendorTransactionExport);
        this.ExcludedAccountingTransactions = new List<long>();
      }
      else
      {
        this.IsVendorInvoiceExport = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsVendorInvoiceExport);
        this.IsVendorCreditExport = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsVendorCreditExport);
        // The current format reads separate invoice and credit flags, followed by the exclusion
        // list, in that order.
        CollectionXmlConverter.ReadFullXml(xmlReader, this.ExcludedAccountingTransactions, XmlTag.ExcludedAccountingTransactions, XmlTag.ListItem);
      }
      // Deposit export was added later. When it is absent, as in older messages, deposits are not
      // exported.
      this.IsDepositExport = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsDepositExport) ?? false;
    }

    /// <summary>
    /// Provides the functionality for exporting the data to an existing XML element.
    /// </summary>
    /// <param name="xmlWriter">The <see cref="System.Xml.XmlWriter"/>.</param>
    public override void WriteXml(XmlWriter xmlWriter)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountingGroupID, this.AccountingGroupID);
      // Unspecified mode writes the date without a zone offset, so the cutoff date is not shifted
      // between machines.
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LastTransactionDate, this.LastTransactionDate, XmlDateTimeSerializationMode.Unspecified);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsRepairOrderInvoiceExport, this.IsRepairOrderInvoiceExport);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsRepairOrderPaymentExport, this.IsRepairOrderPaymentExport);
      // The split vendor flags are always written. The legacy single flag is only ever read, never
      // produced.
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsVendorInvoiceExport, this.IsVendorInvoiceExport);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsVendorCreditExport, this.IsVendorCreditExport);

      // A null list is written as an empty collection element, so the reader always finds the
      // element it requires.
      CollectionXmlConverter.WriteFullXml(xmlWriter, this.ExcludedAccountingTransactions ?? new List<long>(), XmlTag.ExcludedAccountingTransactions, XmlTag.ListItem);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsDepositExport, this.IsDepositExport);
    }

    #endregion
  }
}
