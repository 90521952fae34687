namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// enumeration of procedure results codes.
    /// </summary>
    public enum CreditMemoChangeResultCode
    {
        /// <summary>
        /// credit memo has been updated sccussfully
        /// </summary>
        Success=0,
        /// <summary>
        /// credit memo can not be updated because of invalid credit memo state
        /// </summary>
        InvalidCreditMemoState=1,
        /// <summary>
        /// Credit memo update failed because credit memo number is duplicated
        /// </summary>
        DuplicateCreditNumber=2,
        /// <summary>
        /// credit memo can not be process because of invalid repair order state
        /// </summary>
        InvalidRepairOrderState=3,
        /// <summary>
        /// credit memo can not be updated because of invalid accounting state
        /// </summary>
        InvalidAccountingState=4,
        /// <summary>
        /// credit memo can not be updated because of invalid labor detail state
        /// </summary>
        InvalidLaborState=5,
        /// <summary>
        /// credit memo can not be updated because of invalid invoice state
        /// </summary>
        InvalidInvoiceState=6
       
    }
}
