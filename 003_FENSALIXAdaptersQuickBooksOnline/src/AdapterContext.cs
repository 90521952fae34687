using FENSALIX.One.DomainObjects;
using Intuit.Ipp.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENSALIX.Adapters.QuickBooksOnline
{
    /// <summary>
    /// Per-run lookup cache: name-to-id maps and reference lists start empty or null and must be
    /// filled before lookups return anything.
    /// </summary>
    public class AdapterContext
    {
        public AccountingGroup AccountingGroup { get; set; }
        public string FensalixOauthCallbackBaseUrl { get; set; }

        /// <Type>Key - RO Number; Value - Job (QBO Customer); </Type>
        /// <remarks>This methodology is used to ensure that we know what sub Customer a Payment should be applied against when interfacing from Xchange.</remarks>
        public Dictionary<string, Customer> JobCustomerDictionary { get; private set; }


        /// <summary>
        /// Key - QB Vendor DisplayName; Value - QB Vendor Id
        /// </summary>
        public Dictionary<string, string> VendorRefDictionary { get; private set; }

        /// <summary>
        /// Key - Intuit's ClassRef name; Value - Intuit's Id (ClassRef Id); of a Intuit class
        /// </summary>
        /// <remarks>This relates to the Division or what is making the transaction.</remarks>
        public Dictionary<string, string> ClassRefDictionary { get; set; }
        public List<Item> ItemRefList { get; set; }
        public List<Account> AccountRefList { get; set; }

        /// <summary>
        /// Key - Intuit's PaymentMethodRef name (ie Check); Value - Intuit's Id (PaymentMethodRef Id); 
        /// </summary>
        public Dictionary<string, string> PaymentMethodRefDictionary { get; set; }
        public Dictionary<string, string> TaxCodeRefDictionary { get; set; }

        public AdapterContext()
        {
            // Must use OrdinalIgnoreCase for this comparer otherwise job customer will not be found twice in row (payment then bill)
            JobCustomerDictionary = new Dictionary<string, Customer>(StringComparer.OrdinalIgnoreCase);
            // Case-insensitive like the job dictionary, so vendor names differing only in case
            // share one entry.
            VendorRefDictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        public string GetQuickBooksClassName(int repairFacilityID)
        {
            // If accounting group is not passed in (like in test), then return null.
            if (AccountingGroup == null) return null;

            // First repair facility with the id wins; a facility with no class name yields null,
            // same as no facility.
            var rf = AccountingGroup.RepairFacilities.Find(x => x.RepairFacilityID == repairFacilityID);
            if (rf != null) return rf.QuickBooksClassName;

            return null;
        }

        public string GetClassRefId(string intuitClassRefName)
        {
            // ClassRefDictionary has a public setter and no comparer is set here, so case
            // sensitivity depends on whoever assigns it.
            return getValueOrNull(ClassRefDictionary, intuitClassRefName);
        }

        public Item GetItemRef(string itemRefName)
        {
            if (ItemRefList == null) return null;
            if (string.IsNullOrEmpty(itemRefName)) return null;

            // FullyQualifiedName is tried first across the whole list, so a full-path match always
            // wins over a bare Name match on another item.
            var item = ItemRefList.Find(i => string.Equals(i.FullyQualifiedName, itemRefName, StringComparison.CurrentCultureIgnoreCase));

            // If not found by FullyQualifiedName then find by Name (no pre-preneding characters)
            if (item == null) item = ItemRefList.Find(i => string.Equals(i.Name, itemRefName, StringComparison.CurrentCultureIgnoreCase));

            return item;
        }

        public string GetPaymentMethodRefId(string paymentMethodName)
        {
            return getValueOrNull(PaymentMethodRefDictionary, paymentMethodName);
        }

        public string GetVendorRefId(string vendorName)
        {
            return getValueOrNull(VendorRefDictionary, vendorName);
        }
        /// <summary>
        /// Adds or overwrites; a later id for the same vendor name replaces the earlier one.
        /// </summary>
        public void AddVendorRefDictionary(string vendorName, string id)
        {
            if (VendorRefDictionary.ContainsKey(vendorName))
            {
                VendorRefDictionary[vendorName] = id;
                return;
            }

            VendorRefDictionary.Add(vendorName, id);
        }

        public string GetMainAccountNumber(string paymentTypeName)
        {
            // Unlike GetQuickBooksClassName, this has no null guard on AccountingGroup and throws
            // when it is unset.
            var accountInfo = AccountingGroup.PaymentAccounts.Find(x => string.Equals(x.ReceiptType.Name, paymentTypeName, StringComparison.CurrentCultureIgnoreCase));
            if (accountInfo != null) return accountInfo.MainAccountNumber;
            // Returns an empty string rather than null when no payment account matches, so callers
            // checking for null will not see a miss.
            return string.Empty;
        }

        /// <summary>
        /// This method goes through the list of accounts and find a matching AccountRef.
        /// </summary>
        /// <param name="acctNameOrLedgerNumber">Account Number Name or the Ledger Number (not implemented yet!!!)</param>
        /// <returns>The AccountRef id for the account</returns>
        /// <remarks>
        /// This method will need to be re-visited for determining how we will be finding the AccountRef based on 
        /// payment types.
        /// </remarks>
        public string GetAccountRefId(string acctNameOrLedgerNumber)
        {
            Account acct = GetAccountRef(acctNameOrLedgerNumber);
            if (acct != null) return acct.Id;

            return null;
        }

        public Account GetAccountRef(string acctNameOrLedgerNumber)
        {
            if (AccountRefList == null) return null;
            if (string.IsNullOrEmpty(acctNameOrLedgerNumber)) return null;

            foreach (Account account in AccountRefList)
            {
                // Account number and full name are checked per account in list order, so an
                // earlier account matching by name wins over a later one matching by number.
                if (string.Compare(account.AcctNum, acctNameOrLedgerNumber, StringComparison.CurrentCultureIgnoreCase) == 0) return account;

                if (string.Compare(account.FullyQualifiedName, acctNameOrLedgerNumber, StringComparison.CurrentCultureIgnoreCase) == 0) return account;
            }

            return null;
        }

        /// <summary>
        /// Adds or overwrites, so the latest job customer stored for a repair order is the one
        /// payments and bills use.
        /// </summary>
        public void AddJobCustomer(string roNumber, Customer qboJobCustomer)
        {
            if (JobCustomerDictionary.ContainsKey(roNumber))
            {
                JobCustomerDictionary[roNumber] = qboJobCustomer;
                return;
            }

            JobCustomerDictionary.Add(roNumber, qboJobCustomer);
        }

        public Customer GetJobCustomer(string roNumber)
        {
            // Empty repair order numbers are never looked up, so a job customer stored under an
            // empty key is unreachable here.
            if (string.IsNullOrEmpty(roNumber)) return null;
            if (!JobCustomerDictionary.ContainsKey(roNumber)) return null;

            return JobCustomerDictionary[roNumber];
        }

        private string getValueOrNull(Dictionary<string, string> dictionary, string key)
        {
            if (dictionary == null || key == null) return null;
            if (!dictionary.ContainsKey(key)) return null;
            return dictionary[key];
        }
    }
}
