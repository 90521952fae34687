namespace FENSALIX.One.DomainObjects
{
  /// <summary>
  /// Export item type for vendor transaction details, named in the collection attributes of
  /// AccountingExportItemBaseCollection.
  /// </summary>
  public sealed class AccountingExportVendorTransactionDetail
  {
    /// <summary>
    /// Root tag of the item element.
    /// </summary>
    public const string XmlRootTag = "accountingExportVendorTransactionDetail";
  }
}
