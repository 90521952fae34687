using System;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Enumeration of credit statuses - see PartsReturnDAO.cs in DaoSideObjects for correlated custom parameter interpretations 
    /// </summary>
    public enum CreditMemoStatus
    {
        /// <summary>
        /// Void is displayed as "Voided". VoidedSplit is a separate voided state with value 4.
        /// </summary>
        [System.ComponentModel.Description("Pending")]
        Pending = 1,
        [System.ComponentModel.Description("Acknowledged")]
        Acknowledged = 2,
        [System.ComponentModel.Description("Voided")]
        Void = 3,
        [System.ComponentModel.Description("Voided - Split")]
        VoidedSplit = 4
    }
}
