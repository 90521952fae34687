namespace FENSALIX.Common.DomainObjects
{
  /// <summary>
  /// Provides extension methods for working with receipt categories.
  /// </summary>
  public static class ReceiptCategoryExtensionMethods
  {
    #region Methods

    /// <summary>
    /// Returns the category associated with a range of receipt flags.
    /// </summary>
    /// <param name="receiptType"> Receipt type to use when retrieving category. </param>
    /// <returns> Category associated with the provided flags. </returns>
    public static ReceiptCategory GetCategory(this ReceiptType receiptType)
    {
      // Adjustment is checked first, so an adjustment is never reported as Deposit or NonDeposit,
      // whatever its depositable flag says.
      if (receiptType.IsAdjustment)
      {
        return ReceiptCategory.Adjustment;
      }
      else if (!receiptType.IsDepositable)
      {
        return ReceiptCategory.NonDeposit;
      }

      return ReceiptCategory.Deposit;
    }

    /// <summary>
    /// Retrieves the category for a receipt search result.
    /// </summary>
    /// <param name="receiptSearchResult"> Receipt search result to retrieve category from. </param>
    /// <returns> Category associated with the given search result. </returns>
    public static ReceiptCategory GetCategory(this ReceiptSearchResult receiptSearchResult)
    {
      // Uses the result's own adjustment flag but the type's depositable flag.
      if (receiptSearchResult.IsAdjustment)
      {
        return ReceiptCategory.Adjustment;
      }
      else if (!receiptSearchResult.Type.IsDepositable)
      {
        return ReceiptCategory.NonDeposit;
      }

      return ReceiptCategory.Deposit;
    }

    #endregion
  }
}
