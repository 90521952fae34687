using System.Collections.Generic;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A repair facility's ADP DMS settings: for each account type, the default operation,
    /// dispatch and labor type codes, and the codes of single accounts that differ from them.
    /// </summary>
    public class AdpDealerSettings
    {
        public List<AdpDealerAccountTypeData> AdpDealerAccountTypes { get; set; }
    }

    /// <summary>
    /// The ADP codes of one account type.
    /// </summary>
    public class AdpDealerAccountTypeData
    {
        public AccountType AccountType { get; set; }
        public string DefaultOpcode { get; set; }
        public string DefaultDispatchCode { get; set; }
        public string DefaultLaborType { get; set; }
        public List<AdpDealerAccountItem> AccountItems { get; set; }
    }

    /// <summary>
    /// The ADP codes of one account.
    /// </summary>
    public class AdpDealerAccountItem
    {
        public int AccountID { get; set; }
        public string AccountName { get; set; }
        public string Opcode { get; set; }
        public string DispatchCode { get; set; }
        public string CustomerLaborType { get; set; }
        public string InternalLaborType { get; set; }
        public string WarrantyLaborType { get; set; }
    }
}
