using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
  /// <summary>
  /// Contains information necessary to update an AccountingTransaction after it has been exported
  /// </summary>
  public class AccountingExportConfirmation : FENSALIX.Framework.XmlConvertableBase
  {
    #region Xml Constants

    // Do not change: used to define message schema
    private class XmlTag
    {
      /// <summary>
      /// Tag names form the wire format shared with outside packages, so renaming one breaks
      /// messages already exchanged.
      /// </summary>
      public const string Root = "accountingExportConfirmation";
      public const string AccountingTransactionID = "accountingTransactionID";
      public const string ConfirmationCode = "confirmationCode";
    }

    #endregion
    #region Class Data

    // Do not change: used to define message schema
    private long _accountingTransactionID;
    private string _confirmationCode;

    #endregion
    #region Public Interface

    /// <summary>
    /// The apex key of the AccountingTransaction to confirm
    /// </summary>
    public long AccountingTransactionID 
    { 
      get { return _accountingTransactionID; }
      set { _accountingTransactionID = value; }
    }

    /// <summary>
    /// Export confirmation code returned by third party
    /// </summary>
    public string ConfirmationCode 
    { 
      get { return _confirmationCode; }
      set { _confirmationCode = value; }
    }

    #region FENSALIX.Framework.XmlConvertableBase Implementation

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
    public override void ReadXml(System.Xml.XmlReader xmlReader)
    {
      // Elements are read in the order WriteXml writes them, so the two methods must keep the same
      // sequence. The transaction ID must be present, while a missing confirmation code leaves the
      // property null.
      AccountingTransactionID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.AccountingTransactionID);
      ConfirmationCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ConfirmationCode);
    }

    /// <summary>
    /// Provides XML export functionality
    /// </summary>
    /// <param name="xmlWriter"></param>
    public override void WriteXml(System.Xml.XmlWriter xmlWriter)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountingTransactionID, AccountingTransactionID);
      // Optional element, so a null code is written as nothing rather than as an empty element,
      // and reads back as null.
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ConfirmationCode, ConfirmationCode);
    }

    #endregion

    #endregion
  }
}
