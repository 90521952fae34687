/*
 * Connects the accounting layer to a QuickBooks company file: it reads vendors out of QuickBooks
 * and writes vendors, vendor bills and credits, repair-order customers and jobs, invoices or
 * credit memos, and payments or adjustments into it. Each export method copies fields from a
 * domain package into a QuickBooks object and passes that object to QuickBooksFacade along with
 * the shared connection context. It then writes results back onto the package, such as a message,
 * a duplicate flag or the QuickBooks ID. Connect must run before any import, export, lookup or
 * CompanyFileName read, because only Connect assigns the context. Receivable, payable and sales
 * tax accounts, class names per repair facility and payment accounts all come from the
 * AccountingGroup given to the constructor, and each list method calls its single-item counterpart
 * in order.
 */
using System.Collections.Generic;
using FENSALIX.Adapters.Accounting;
using FENSALIX.One.DomainObjects;
using System.Linq;
using System.Text;
using FENSALIX.Framework;
using FENSALIX.Framework.Tracing;

namespace FENSALIX.Adapters.QuickBooks
{
    /// <summary>
    /// QuickBooks Adapter for Accounting Integration.
    /// </summary>
    public class QuickBooksAdapter : IAccountingAdapter, System.IDisposable
    {
        /************************
         * Public Properties
         ************************/
        #region Public Properties

        /// <summary>
        /// The name of the company file that the adapter is connected to.
        /// </summary>
        public string CompanyFileName
        {
            get
            {
                // Reads through the connection context, so this is usable only after Connect has
                // assigned it; before that the field is still null.
                return _connectonContext.QuickBooksFileName;
            }
        }

        /// <summary>
        /// AutoSalesTaxCalcEnabled property.
        /// Default is True.
        /// </summary>
        public bool AutoSalesTaxCalcEnabled
        {
            get
            {
                // A null QuickBooksSalesTaxAutoCalculation counts as enabled. The value is passed
                // to invoices and credit memos when they are built, and it decides whether
                // customers also get the fixed sales tax item.
                if (_accountingGroup.QuickBooksSalesTaxAutoCalculation == null)
                {
                    return true;
                }
                else
                {
                    return (bool) _accountingGroup.QuickBooksSalesTaxAutoCalculation;
                }
            }
        }
        #endregion

        /************************
         * Public Static Methods
         ************************/
        #region Public Static Methods

        /// <summary>
        /// Instantiates the QuickBooks Desktop Adapter. If it cannot load, throws a FENSALIXException.
        /// </summary>
        /// <param name="accountingGroup"></param>
        /// <returns></returns>
        public static QuickBooksAdapter Create(AccountingGroup accountingGroup)
        {
            // Any failure, including a failed package-type assertion, is traced and rethrown as a
            // FENSALIXException.
            try
            {
                Tracer.RaiseVerbose(kNamespace, "Creating QuickBooks adapter.");
                // This check that the group is set up for QuickBooks runs only on this path; the
                // public constructor below does not repeat it.
                Asserter.Assert(
                    accountingGroup.AccountingPackageType == AccountingPackageType.QuickBooks,
                    "Attempt to use a QuickBooks Desktop adapter for a Non-QuickBooks Desktop Accounting Group.");
                        
                return new QuickBooksAdapter(accountingGroup);
            }
            catch (System.Exception ex)
            {
                Tracer.RaiseError(kNamespace, ex);
                throw new FENSALIXException(ex.Message, ex);
            }
        }
        #endregion

        /************************
         * Public Instance Methods
         ************************/
        #region Public Instance Methods
        /// <summary>
        /// Publicly avaliable constructor to create a new QuickbooksAdapter
        /// </summary>
        /// <param name="accountingGroup">The accounting group containing the configuration for this accounting system</param>
        public QuickBooksAdapter(AccountingGroup accountingGroup)
        {
            // The group is kept for the adapter's lifetime and supplies account names, class
            // names, tax settings and payment accounts to the exports. No connection is opened
            // here, so Connect must be called next.
            _accountingGroup = accountingGroup;

            Tracer.RaiseVerbose(kNamespace, "Created QuickBooks adapter.");
        }
        #region IAccountingAdapter Members

        /// <summary>
        /// Initializes this Adapter with the AccountingGroup.
        /// </summary>
        /// <param name="accountingGroup"></param>
        public void Initialize(AccountingGroup accountingGroup)
        {
            // Configuration arrives through the constructor instead, so this interface method
            // always throws NotSupportedException.
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Connects to the remote accounting system.
        /// </summary>
        public void Connect()
        {
            // This is the only place _connectonContext is assigned, so every facade call and
            // CompanyFileName depend on Connect having run first.
            _connectonContext = new ConnectionContext(_accountingGroup.QuickBooksCompanyFile, string.Empty);
            Tracer.RaiseVerbose(kNamespace, "Connected to QuickBooks.");
        }

        /// <summary>
        /// Disconnects from the remote accounting system.
        /// </summary>
        public void Disconnect()
        {
            // Any failure while disposing the context is traced and rethrown wrapped in
            // FENSALIXException; Dispose catches and ignores it.
            try
            {
                // The null check lets Disconnect run even when Connect never did; the field keeps
                // its reference after disposal.
                if (_connectonContext != null)
                {
                    _connectonContext.Dispose();
                }
                Tracer.RaiseVerbose(kNamespace, "Disconnected from QuickBooks.");
            }
            catch (System.Exception ex)
            {
                Tracer.RaiseError(kNamespace, ex);
                throw new FENSALIXException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Imports all Vendors from the remote accounting system.
        /// </summary>
        /// <returns></returns>
        public List<AccountingVendor> ImportVendors()
        {
            Tracer.RaiseVerbose(kNamespace, "Begin QuickBooksAdapter.ImportVendors()");
            // Runs a single vendor query through the facade on the shared context, and the loop
            // below maps each returned vendor in turn.
            ResponseList<QuickBooksVendor> quickBooksVendors = QuickBooksFacade.ExecuteQuery<QuickBooksVendor, VendorQueryRequest>(_connectonContext, new VendorQueryRequest());
            List<AccountingVendor> accountingVendors = new List<AccountingVendor>();

            foreach (QuickBooksVendor quickBooksVendor in quickBooksVendors.List)
            {
                // Online-edition files skip address standardization; desktop addresses are first
                // reshaped in place by standardizeVendorAddress.
                AccountingVendor accountingVendor = quickBooksVendorToAccountingVendor(quickBooksVendor, _connectonContext.IsOnlineEdition);
                accountingVendors.Add(accountingVendor);
            }

            Tracer.RaiseVerbose(kNamespace, "End QuickBooksAdapter.ImportVendors()");
            return accountingVendors;
        }

        /// <summary>
        /// Exports a single vendor to the remote accounting system.
        /// </summary>
        /// <param name="accountingVendorPackage"></param>
        public void ExportVendor(AccountingVendorPackage accountingVendorPackage)
        {
            Tracer.RaiseVerbose(kNamespace, "Begin QuickBooksAdapter.ExportVendor()");
            AccountingVendor tmpVendor = accountingVendorPackage.AccountingVendor;
            QuickBooksVendor qbVendor = new QuickBooksVendor();

            // Carries the vendor's existing external ID, if any, into the record sent to the
            // facade.
            qbVendor.QuickBooksID = tmpVendor.ExternalAccountingID;
            // The name is truncated to 38 characters, and that one value is reused as company
            // name, first address line and name on check, so the street lines shift down to Addr2
            // and Addr3.
            qbVendor.Name = StringUtility.Truncate(tmpVendor.Name, 38);
            qbVendor.CompanyName = qbVendor.Name;
            qbVendor.VendorAddress.Addr1 = qbVendor.Name;
            qbVendor.VendorAddress.Addr2 = tmpVendor.Address.StreetAddress;
            qbVendor.VendorAddress.Addr3 = tmpVendor.Address.StreetAddress2;
            qbVendor.VendorAddress.City = tmpVendor.Address.City;
            qbVendor.VendorAddress.State = tmpVendor.Address.StateCode;
            qbVendor.VendorAddress.PostalCode = tmpVendor.Address.FullZip;
            qbVendor.NameOnCheck = qbVendor.Name;
            qbVendor.AccountNumber = tmpVendor.AccountNumber;
            // Phone, second phone and fax are sent as full-number strings built by ToFullNumber.
            qbVendor.Phone = tmpVendor.Phone.ToFullNumber();
            qbVendor.AltPhone = tmpVendor.Phone2.ToFullNumber();
            qbVendor.Fax = tmpVendor.Fax.ToFullNumber();
            qbVendor.Email = tmpVendor.EmailAddress;
            qbVendor.Contact = tmpVendor.Contact;
            qbVendor.AltContact = tmpVendor.AlternateContact;
            QuickBooksVendor exportedQBVendor;

            // The facade reports success as a bool and returns the exported vendor through the out
            // parameter; a false result changes only the message here.
            if (QuickBooksFacade.ExportVendor(_connectonContext, qbVendor, out exportedQBVendor))
            {
                accountingVendorPackage.ResultMessage = string.Format("Vendor {0} exported as {1} and assigned QuickBooks ListID {2}",
                tmpVendor.Name, exportedQBVendor.Name, exportedQBVendor.QuickBooksID);
            }
            else
            {
                accountingVendorPackage.ResultMessage = string.Format("Vendor {0} was not exported.", tmpVendor.Name);
            }

            // The ID and exported name are written back whenever the facade returned a vendor,
            // even if it reported no export, so the package is linked to the QuickBooks record in
            // both cases.
            if (exportedQBVendor != null)
            {
                accountingVendorPackage.AccountingVendor.ExternalAccountingID = exportedQBVendor.QuickBooksID;
                accountingVendorPackage.ExportedName = exportedQBVendor.Name;
            }
            Tracer.RaiseVerbose(kNamespace, "End QuickBooksAdapter.ExportVendor()");
        }

        /// <summary>
        /// Exports a list of vendors to the remote accounting system.
        /// </summary>
        /// <param name="accountingVendorPackages"></param>
        public void ExportVendors(List<AccountingVendorPackage> accountingVendorPackages)
        {
            Tracer.RaiseVerbose(kNamespace, "End QuickBooksAdapter.ExportVendors()");
            foreach (AccountingVendorPackage item in accountingVendorPackages)
            {
                // Vendors are exported one at a time in list order, and nothing here catches an
                // exception, so one failing vendor stops the rest.
                ExportVendor(item);
            }
            Tracer.RaiseVerbose(kNamespace, "End QuickBooksAdapter.ExportVendors()");
        }

        /// <summary>
        /// Export a single vendor bill to the remote accounting system.
        /// </summary>
        /// <param name="accountingVendorBillPackage"></param>
        public void ExportVendorBill(AccountingVendorBillPackage accountingVendorBillPackage)
        {
            Tracer.RaiseVerbose(kNamespace, "Start QuickBooksAdapter.ExportVendorBill()");
            AccountingVendorBill tmpVendorBill = accountingVendorBillPackage.AccountingVendorBill;
            QuickBooksVendorBill qbVendorBill = new QuickBooksVendorBill();

            // The vendor and the repair-order customer are each given both by list ID and by a
            // name key, taken from the package's vendor and repair order.
            qbVendorBill.AccountsPayableAccountKey = _accountingGroup.QuickBooksAccountsPayableAccountName;
            qbVendorBill.VendorListID = accountingVendorBillPackage.AccountingVendor.ExternalAccountingID;
            qbVendorBill.VendorKey = accountingVendorBillPackage.AccountingVendor.Name;
            qbVendorBill.CustomerListID = accountingVendorBillPackage.AccountingRepairOrder.ExternalAccountingID;
            qbVendorBill.ReferenceNumber = tmpVendorBill.InvoiceNumber;
            qbVendorBill.TransactionDate = tmpVendorBill.TransactionDate;
            // Memo example: repair order number 1001 gives "RO #:1001".
            qbVendorBill.Memo = "RO #:" + accountingVendorBillPackage.AccountingRepairOrder.RepairOrderNumber;
            // The class name comes from the repair facility lookup and is null when the bill's
            // facility is not in the group.
            qbVendorBill.RepairFacilityKey = getQuickBooksClassName(tmpVendorBill.RepairFacilityID);
            qbVendorBill.QuickBooksID = tmpVendorBill.ExternalAccountingID;

            // Expense lines post straight to a named account, while the item lines below refer to
            // an item by name.
            foreach (AccountingVendorExpense accountingVendorExpense in tmpVendorBill.Expenses)
            {
                Expense expense = new Expense();
                expense.AccountKey = accountingVendorExpense.AccountName;
                expense.Desc = accountingVendorExpense.Description;
                expense.Amount = accountingVendorExpense.Amount;
                qbVendorBill.Expenses.Add(expense);
            }

            foreach (AccountingVendorBillItem accountingVendorBillItem in tmpVendorBill.Items)
            {
                QuickBooksVendorBill.BillLine qbBillLine = new QuickBooksVendorBill.BillLine();
                qbBillLine.ItemKey = accountingVendorBillItem.ItemName;
                qbBillLine.Desc = accountingVendorBillItem.ItemDescription;
                // Each bill item line is sent as quantity 1 carrying the full item amount, so an
                // item of 40.00 becomes one unit with amount 40.00.
                qbBillLine.Quantity = 1;
                qbBillLine.Amount = accountingVendorBillItem.Amount;
                qbVendorBill.BillLines.Add(qbBillLine);
            }

            QuickBooksVendorBill exportedQBVendorBill;

            // A false return is reported as a bill that already exists in QuickBooks and sets
            // IsDuplicate; a true return clears the flag.
            if (QuickBooksFacade.ExportVendorBill(_connectonContext, qbVendorBill, out exportedQBVendorBill))
            {
                accountingVendorBillPackage.ResultMessage = string.Format("Vendor Bill exported: Invoice # {0} for vendor {1}.",
                qbVendorBill.ReferenceNumber, accountingVendorBillPackage.AccountingVendor.Name);
                tmpVendorBill.IsDuplicate = false;
            }
            else
            {
                accountingVendorBillPackage.ResultMessage = string.Format("Vendor Bill not exported: Invoice # {0} for vendor {1}. Bill already exists in QuickBooks.",
                qbVendorBill.ReferenceNumber, accountingVendorBillPackage.AccountingVendor.Name);
                tmpVendorBill.IsDuplicate = true;
            }
            // The returned QuickBooks ID is stored whether or not the facade reported an export.
            accountingVendorBillPackage.AccountingVendorBill.ExternalAccountingID = exportedQBVendorBill.QuickBooksID;

            // Traces the result message itself rather than an end marker.
            Tracer.RaiseVerbose(kNamespace, accountingVendorBillPackage.ResultMessage);
        }

        /// <summary>
        /// Exports a list of vendor bills to the remote accounting system.
        /// </summary>
        /// <param name="accountingVendorBillPackages"></param>
        public void ExportVendorBills(List<AccountingVendorBillPackage> accountingVendorBillPackages)
        {
            Tracer.RaiseVerbose(kNamespace, "Start QuickBooksAdapter.ExportVendorBills()");
            // Bills are exported in list order, and each package keeps its own result message and
            // duplicate flag.
            foreach (AccountingVendorBillPackage item in accountingVendorBillPackages)
            {
                ExportVendorBill(item);
            }
            Tracer.RaiseVerbose(kNamespace, "End QuickBooksAdapter.ExportVendorBills()");
        }

        /// <summary>
        /// Exports a single vendor credit to the remote accounting system.
        /// </summary>
        /// <param name="accountingVendorCreditPackage"></param>
        public void ExportVendorCredit(AccountingVendorCreditPackage accountingVendorCreditPackage)
        {
            Tracer.RaiseVerbose(kNamespace, "Start QuickBooksAdapter.ExportVendorCredit()");
            AccountingVendorCredit accountingVendorCredit = accountingVendorCreditPackage.AccountingVendorCredit;
            QuickBooksVendorCredit qbVendorCredit = new QuickBooksVendorCredit();

            // Built the same way as a vendor bill: payable account from the group, vendor and
            // repair-order customer by ID and name, and a memo of "RO #:" plus the repair order
            // number.
            qbVendorCredit.AccountsPayableAccountKey = _accountingGroup.QuickBooksAccountsPayableAccountName;
            qbVendorCredit.VendorListID = accountingVendorCreditPackage.AccountingVendor.ExternalAccountingID;
            qbVendorCredit.VendorKey = accountingVendorCreditPackage.AccountingVendor.Name;
            qbVendorCredit.CustomerListID = accountingVendorCreditPackage.AccountingRepairOrder.ExternalAccountingID;
            // The credit's own number becomes the reference number, which the result message
            // reports as the credit memo number.
            qbVendorCredit.ReferenceNumber = accountingVendorCredit.VendorCreditNumber;
            qbVendorCredit.TransactionDate = accountingVendorCredit.TransactionDate;
            qbVendorCredit.Memo = "RO #:" + accountingVendorCreditPackage.AccountingRepairOrder.RepairOrderNumber;
            qbVendorCredit.RepairFacilityKey = getQuickBooksClassName(accountingVendorCredit.RepairFacilityID);
            qbVendorCredit.QuickBooksID = accountingVendorCredit.ExternalAccountingID;

            foreach (AccountingVendorExpense accountingVendorExpense in accountingVendorCredit.Expenses)
            {
                Expense expense = new Expense();
                expense.AccountKey = accountingVendorExpense.AccountName;
                expense.Desc = accountingVendorExpense.Description;
                expense.Amount = accountingVendorExpense.Amount;
                qbVendorCredit.Expenses.Add(expense);
            }

            // Unlike bill items, credit item lines keep the item's own quantity instead of a fixed
            // 1.
            foreach (AccountingVendorCreditItem accountingVendorCreditItem in accountingVendorCredit.Items)
            {
                QuickBooksVendorCredit.ItemLine qbItemLine = new QuickBooksVendorCredit.ItemLine();
                qbItemLine.ItemKey = accountingVendorCreditItem.ItemName;
                qbItemLine.Desc = accountingVendorCreditItem.ItemDescription;
                qbItemLine.Quantity = accountingVendorCreditItem.Quantity;
                qbItemLine.Amount = accountingVendorCreditItem.Amount;
                qbVendorCredit.ItemLines.Add(qbItemLine);
            }

            QuickBooksVendorCredit exportedQBVendorCredit;

            // As with bills, false means the credit already exists. IsDuplicate records which case
            // occurred, and the ID is written back either way.
            if (QuickBooksFacade.ExportVendorCredit(_connectonContext, qbVendorCredit, out exportedQBVendorCredit))
            {
                accountingVendorCreditPackage.ResultMessage = string.Format("Vendor Credit exported: Credit Memo # {0} for vendor {1}.",
                qbVendorCredit.ReferenceNumber, accountingVendorCreditPackage.AccountingVendor.Name);
                accountingVendorCredit.IsDuplicate = false;
            }
            else
            {
                accountingVendorCreditPackage.ResultMessage = string.Format("Vendor Credit not exported: Credit Memo # {0} for vendor {1} - Credit already exists in QuickBooks.",
                qbVendorCredit.ReferenceNumber, accountingVendorCreditPackage.AccountingVendor.Name);
                accountingVendorCredit.IsDuplicate = true;
            }
            accountingVendorCreditPackage.AccountingVendorCredit.ExternalAccountingID = exportedQBVendorCredit.QuickBooksID;

            Tracer.RaiseVerbose(kNamespace, accountingVendorCreditPackage.ResultMessage);
        }

        /// <summary>
        /// Exports a list of vendor credits to the remote accounting system.
        /// </summary>
        /// <param name="accountingVendorCreditPackages"></param>
        public void ExportVendorCredits(List<AccountingVendorCreditPackage> accountingVendorCreditPackages)
        {
            Tracer.RaiseVerbose(kNamespace, "Start QuickBooksAdapter.ExportVendorCredits()");
            // Each credit is exported in turn through ExportVendorCredit.
            foreach (AccountingVendorCreditPackage item in accountingVendorCreditPackages)
            {
                ExportVendorCredit(item);
            }
            Tracer.RaiseVerbose(kNamespace, "End QuickBooksAdapter.ExportVendorCredits()");
        }

        /// <summary>
        /// Exports a single repair order to the remote accounting system.
        /// </summary>
        /// <param name="accountingRepairOrderPackage"></param>
        public void ExportRepairOrder(AccountingRepairOrderPackage accountingRepairOrderPackage)
        {
            Tracer.RaiseVerbose(kNamespace, "Begin QuickBooksAdapter.ExportRepairOrder()");
            // The repair order goes out as a QuickBooks customer. Outside the RepairOrderNumber
            // format, it also goes out as a job under that customer.
            AccountingRepairOrder accountingRepairOrder = accountingRepairOrderPackage.AccountingRepairOrder;
            AccountingCustomer accountingCustomer = accountingRepairOrder.Customer;

            QuickBooksCustomer quickBooksCustomer = new QuickBooksCustomer();
            // Carries the customer's stored external ID into the record sent to the facade.
            quickBooksCustomer.QuickBooksID = accountingCustomer.ExternalAccountingID;

            // In the RepairOrderNumber format the customer record belongs to the repair order: its
            // account number is the repair order ID and it holds owner details.
            if (accountingRepairOrderPackage.AccountingGroup.CustomerFormatType ==
                AccountingGroupCustomerFormatType.RepairOrderNumber)
            {
                quickBooksCustomer.AccountNumber = accountingRepairOrder.RepairOrderID.ToString();
                populateOwnerCustomer(accountingCustomer, quickBooksCustomer);
            }
            else
            {
                // Otherwise an owner customer gets its own ID as account number. An external
                // insurance customer is filled only with a name and tax settings taken from its
                // external ID.
                if (accountingCustomer.IsExternalInsurance == false)
                {
                    quickBooksCustomer.AccountNumber = accountingCustomer.ID.ToString();
                    populateOwnerCustomer(accountingCustomer, quickBooksCustomer);
                }
                else
                {
                    populateInsuranceCustomer(accountingCustomer, quickBooksCustomer);
                }
            }

            QuickBooksCustomer exportedQBCustomer;
            // The bool result is not checked; what matters below is whether an exported customer
            // came back.
            QuickBooksFacade.ExportCustomer(_connectonContext, quickBooksCustomer, out exportedQBCustomer);
            if (exportedQBCustomer != null)
            {
                // The customer's ExternalAccountingID is set to the exported CustomerName, not its
                // list ID. populateInsuranceCustomer and the payment adjustment later read this
                // value as a QuickBooks customer name.
                accountingRepairOrder.Customer.ExternalAccountingID = exportedQBCustomer.CustomerName;
            }

            if (accountingRepairOrderPackage.AccountingGroup.CustomerFormatType ==
                AccountingGroupCustomerFormatType.RepairOrderNumber)
            {
                // In this format the repair order is linked directly to the customer's QuickBooks
                // ID.
                accountingRepairOrderPackage.AccountingRepairOrder.ExternalAccountingID = exportedQBCustomer.QuickBooksID;
            }
            else
            {
                // For an insurance customer the owner details are filled in now, so the job
                // carries the vehicle owner while its parent is the insurance customer exported
                // above.
                if (accountingCustomer.IsExternalInsurance == true)
                {
                    populateOwnerCustomer(accountingCustomer, quickBooksCustomer);
                }

                // The job starts from the customer data just populated; the assignments that
                // follow replace the identity fields so it is sent as a child record.
                QuickBooksCustomer quickBooksCustomerJob = quickBooksCustomer;

                quickBooksCustomerJob.QuickBooksID = accountingRepairOrder.ExternalAccountingID;
                // Clears the EditSequence carried over from the customer record before the job is
                // sent.
                quickBooksCustomerJob.Key.EditSequence = null;
                // The job is named by the repair order number and numbered by the repair order ID,
                // e.g. number 1001 with ID 57 gives name "1001" and account number "57".
                quickBooksCustomerJob.CustomerName = accountingRepairOrder.RepairOrderNumber;
                quickBooksCustomerJob.AccountNumber = accountingRepairOrder.RepairOrderID.ToString();
                quickBooksCustomerJob.JobDesc = accountingRepairOrder.Description;
                // The parent is given both by the exported customer's list ID and by the owner's
                // full name.
                quickBooksCustomerJob.ParentListID = exportedQBCustomer.QuickBooksID;
                quickBooksCustomerJob.ParentCustomerKey = accountingCustomer.Name.FullName;
                QuickBooksCustomer exportedQBCustomerJob;
                QuickBooksFacade.ExportCustomerJob(_connectonContext, quickBooksCustomerJob, out exportedQBCustomerJob);
                // Only a returned job updates the repair order's external ID; otherwise the
                // previous value stays.
                if (exportedQBCustomerJob != null)
                {
                    accountingRepairOrderPackage.AccountingRepairOrder.ExternalAccountingID = exportedQBCustomerJob.QuickBooksID;
                }
            }

            Tracer.RaiseVerbose(kNamespace, "End QuickBooksAdapter.ExportRepairOrder()");
        }

        /// <summary>
        /// Exports a series of repair orders to the remote accounting system.
        /// </summary>
        /// <param name="accountingRepairOrderPackages"></param>
        public void ExportRepairOrders(List<AccountingRepairOrderPackage> accountingRepairOrderPackages)
        {
            Tracer.RaiseVerbose(kNamespace, "Starting QuickBooksAdapter.ExportRepairOrders()");
            // Each repair order goes through ExportRepairOrder in order, so its customer and job
            // exports finish before the next one starts.
            foreach (AccountingRepairOrderPackage item in accountingRepairOrderPackages)
            {
                ExportRepairOrder(item);
            }
            Tracer.RaiseVerbose(kNamespace, "Finished QuickBooksAdapter.ExportRepairOrders()");
        }

        /// <summary>
        /// Exports a single repair order invoice to the remote accounting system.
        /// </summary>
        /// <param name="accountingRepairOrderInvoicePackage"></param>
        public void ExportRepairOrderInvoice(AccountingRepairOrderInvoicePackage accountingRepairOrderInvoicePackage)
        {
            Tracer.RaiseVerbose(kNamespace, "Starting QuickBooksAdapter.ExportRepairOrderInvoice()");

            // The item total chooses the document: zero or more becomes an invoice, and a negative
            // total becomes a credit memo. Example: items 100 and -150 sum to -50, so
            // exportNegativeInvoice builds a memo with lines -100 and 150.
            if (accountingRepairOrderInvoicePackage.AccountingRepairOrderInvoice.Items
                    .Sum(i => i.Amount) >= 0)
            {
                AccountingRepairOrderInvoice accountingRepairOrderInvoice =
                    accountingRepairOrderInvoicePackage.AccountingRepairOrderInvoice;
                // AutoSalesTaxCalcEnabled is handed to the invoice when it is constructed.
                QuickBooksCustomerInvoice quickBooksCustomerInvoice =
                    new QuickBooksCustomerInvoice(AutoSalesTaxCalcEnabled);

                quickBooksCustomerInvoice.CustomerListID = accountingRepairOrderInvoicePackage.AccountingRepairOrder.ExternalAccountingID;
                quickBooksCustomerInvoice.CustomerKey = accountingRepairOrderInvoicePackage.AccountingRepairOrder.RepairOrderNumber;
                quickBooksCustomerInvoice.ClassKey = getQuickBooksClassName(accountingRepairOrderInvoicePackage.AccountingRepairOrder.RepairFacilityID);
                quickBooksCustomerInvoice.AccountsReceivableAccountKey = _accountingGroup.QuickBooksAccountsReceivableAccountName;
                // The invoice number comes from the invoice object's own formatting with the
                // argument 11.
                quickBooksCustomerInvoice.InvoiceNumber = accountingRepairOrderInvoice.GetFormattedInvoiceNumber(11);
                quickBooksCustomerInvoice.RecognitionNumber = accountingRepairOrderInvoice.RecognitionNumber;

                StringBuilder memo = new StringBuilder();

                // Memo example: company "Acme Insurance" and claim "C-1" give "Insurance
                // Company:Acme Insurance, Claim #:C-1"; with no company name the memo begins with
                // ", Claim #:".
                if (!string.IsNullOrEmpty(accountingRepairOrderInvoicePackage.AccountingRepairOrder.InsuranceCompanyName))
                {
                    memo.Append($"Insurance Company:{accountingRepairOrderInvoicePackage.AccountingRepairOrder.InsuranceCompanyName}");
                }

                if (!string.IsNullOrEmpty(accountingRepairOrderInvoicePackage.AccountingRepairOrder.InsuranceClaimNumber))
                {
                    memo.Append($", Claim #:{accountingRepairOrderInvoicePackage.AccountingRepairOrder.InsuranceClaimNumber}");
                }

                quickBooksCustomerInvoice.Memo = memo.ToString();
                quickBooksCustomerInvoice.InvoiceDate = accountingRepairOrderInvoice.InvoiceDate;
                // The due date is set equal to the invoice date.
                quickBooksCustomerInvoice.DueDate = accountingRepairOrderInvoice.InvoiceDate;

                // Individuals are billed under their full name and businesses under the company
                // name; the remaining lines come from the customer's primary address.
                if (accountingRepairOrderInvoicePackage.AccountingRepairOrder.Customer.IsIndividual)
                {
                    quickBooksCustomerInvoice.BillAddress.Addr1 =
                        accountingRepairOrderInvoicePackage.AccountingRepairOrder.Customer.Name.FullName;
                }
                else
                {
                    quickBooksCustomerInvoice.BillAddress.Addr1 =
                        accountingRepairOrderInvoicePackage.AccountingRepairOrder.Customer.CompanyName;
                }

                quickBooksCustomerInvoice.BillAddress.Addr2 =
                    accountingRepairOrderInvoicePackage.AccountingRepairOrder.Customer.PrimaryAddress.StreetAddress;
                quickBooksCustomerInvoice.BillAddress.Addr3 =
                    accountingRepairOrderInvoicePackage.AccountingRepairOrder.Customer.PrimaryAddress.StreetAddress2;
                quickBooksCustomerInvoice.BillAddress.City =
                    accountingRepairOrderInvoicePackage.AccountingRepairOrder.Customer.PrimaryAddress.City;
                quickBooksCustomerInvoice.BillAddress.State =
                    accountingRepairOrderInvoicePackage.AccountingRepairOrder.Customer.PrimaryAddress.StateCode;
                quickBooksCustomerInvoice.BillAddress.PostalCode =
                    accountingRepairOrderInvoicePackage.AccountingRepairOrder.Customer.PrimaryAddress.FullZip;
                // Carries the invoice's existing external ID to the facade.
                quickBooksCustomerInvoice.QuickBooksID = accountingRepairOrderInvoice.ExternalAccountingID;

                //add items on the invoice
                foreach (AccountingRepairOrderInvoiceItem invoiceItem in accountingRepairOrderInvoice.Items)
                {
                    QuickBooksCustomerInvoice.InvoiceLine quickBooksInvoiceLine = new QuickBooksCustomerInvoice.InvoiceLine();

                    quickBooksInvoiceLine.ItemKey = invoiceItem.SalesItemCode;

                    // Lines described as "Sales Tax" or "Sales Tax Adjustment", compared ignoring
                    // case, are treated as tax lines; every other line is a sale.
                    if ((string.Compare(invoiceItem.ItemDescription, "Sales Tax", true) != 0)
                        && (string.Compare(invoiceItem.ItemDescription, "Sales Tax Adjustment", true) != 0))
                    {
                        // Sale lines are sent as one unit at the line amount and tagged taxable or
                        // non-taxable from the item's flag.
                        quickBooksInvoiceLine.Quantity =  1;
                        quickBooksInvoiceLine.Rate = invoiceItem.Amount;

                        if (invoiceItem.IsTaxable)
                        {
                            quickBooksInvoiceLine.InvoiceItemSalesTaxCategory = InvoiceItemSalesTaxCategory.Taxable;
                        }
                        else
                        {
                            quickBooksInvoiceLine.InvoiceItemSalesTaxCategory = InvoiceItemSalesTaxCategory.NonTaxable;
                        }
                    }
                    else
                    {
                        // Tax lines carry no quantity or rate, are marked not applicable for tax
                        // and post to the group's sales tax payable account.
                        quickBooksInvoiceLine.IsSalesTax = true;
                        quickBooksInvoiceLine.InvoiceItemSalesTaxCategory = InvoiceItemSalesTaxCategory.NotApplicable;
                        quickBooksInvoiceLine.AccountKey = _accountingGroup.SalesTaxPayableAccount;
                    }

                    // Amount is set on both kinds of line.
                    quickBooksInvoiceLine.Amount = invoiceItem.Amount;
                    quickBooksCustomerInvoice.InvoiceLines.Add(quickBooksInvoiceLine);
                }

                QuickBooksCustomerInvoice exportedQBCustomerInvoice;
                // A false return is treated as an invoice that already existed and sets
                // IsDuplicate.
                if (QuickBooksFacade.ExportCustomerInvoice(_connectonContext, quickBooksCustomerInvoice, out exportedQBCustomerInvoice))
                {
                    accountingRepairOrderInvoicePackage.AccountingRepairOrderInvoice.ExternalAccountingID =
                        exportedQBCustomerInvoice.QuickBooksID;
                    accountingRepairOrderInvoicePackage.ResultMessage = string.Format(
                        "Repair Order Invoice {0} for RO {1} exported and assigned QuickBooks TxnID {2}",
                        exportedQBCustomerInvoice.InvoiceNumber,
                        exportedQBCustomerInvoice.CustomerKey,
                        exportedQBCustomerInvoice.QuickBooksID);
                }
                else
                {
                    accountingRepairOrderInvoicePackage.AccountingRepairOrderInvoice.IsDuplicate = true;
                    accountingRepairOrderInvoicePackage.ResultMessage = string.Format("Repair Order Invoice {0} for RO {1} was not exported. Invoice already existed.",
                                                                                      exportedQBCustomerInvoice.InvoiceNumber,
                                                                                      exportedQBCustomerInvoice.CustomerKey);
                }
                // In either outcome the stored ID and invoice number are replaced by the values on
                // the returned invoice.
                accountingRepairOrderInvoicePackage.AccountingRepairOrderInvoice.ExternalAccountingID = exportedQBCustomerInvoice.QuickBooksID;
                accountingRepairOrderInvoicePackage.AccountingRepairOrderInvoice.InvoiceNumber = exportedQBCustomerInvoice.InvoiceNumber;
            }
            else
            {
                // exportNegativeInvoice builds the credit memo with negated amounts, and a
                // separate facade call sends it.
                QuickBooksCreditMemo quickBooksCreditMemo = exportNegativeInvoice(accountingRepairOrderInvoicePackage.AccountingRepairOrderInvoice, accountingRepairOrderInvoicePackage.AccountingRepairOrder);
                QuickBooksCreditMemo exportedCreditMemo;

                // Same pattern as invoices: false marks a duplicate, and the message shows the
                // memo's reference number.
                if (QuickBooksFacade.ExportCustomerCreditMemo(_connectonContext, quickBooksCreditMemo, out exportedCreditMemo))
                {
                    accountingRepairOrderInvoicePackage.AccountingRepairOrderInvoice.ExternalAccountingID = exportedCreditMemo.QuickBooksID;
                    accountingRepairOrderInvoicePackage.ResultMessage =
                        string.Format("Negative Invoice Journal Entry for RO# {0} was exported and assigned QuickBooks TxnID {1}",
                        exportedCreditMemo.ReferenceNumber,
                        exportedCreditMemo.QuickBooksID);
                }
                else
                {
                    accountingRepairOrderInvoicePackage.AccountingRepairOrderInvoice.IsDuplicate = true;
                    accountingRepairOrderInvoicePackage.ResultMessage =
                        string.Format("Negative Invoice Journal Entry for RO# {0} was not exported. Invoice already existed.",
                        exportedCreditMemo.ReferenceNumber);
                }
                // The memo's ID and reference number are copied back in both cases, so the invoice
                // number becomes the credit memo's reference number.
                accountingRepairOrderInvoicePackage.AccountingRepairOrderInvoice.ExternalAccountingID = exportedCreditMemo.QuickBooksID;
                accountingRepairOrderInvoicePackage.AccountingRepairOrderInvoice.InvoiceNumber = exportedCreditMemo.ReferenceNumber;
            }
            Tracer.RaiseVerbose(kNamespace, "End QuickBooksAdapter.ExportRepairOrderInvoice()");
        }

        /// <summary>
        /// Exports a series of repair order invoices to the remote accounting system.
        /// </summary>
        /// <param name="accountingRepairOrderInvoicePackages"></param>
        public void ExportRepairOrderInvoices(List<AccountingRepairOrderInvoicePackage> accountingRepairOrderInvoicePackages)
        {
            Tracer.RaiseVerbose(kNamespace, "Starting QuickBooksAdapter.ExportRepairOrderInvoices()");

            // Invoices are exported one by one, and each chooses separately between invoice and
            // credit memo.
            foreach (AccountingRepairOrderInvoicePackage item in accountingRepairOrderInvoicePackages)
            {
                ExportRepairOrderInvoice(item);
            }

            Tracer.RaiseVerbose(kNamespace, "End QuickBooksAdapter.ExportRepairOrderInvoices()");
        }

        /// <summary>
        /// Exports a single repair order payment or adjustment to the remote accounting system.
        /// </summary>
        /// <param name="accountingRepairOrderPaymentPackage"></param>
        public void ExportRepairOrderPayment(AccountingRepairOrderPaymentPackage accountingRepairOrderPaymentPackage)
        {
            Tracer.RaiseVerbose(kNamespace, "Starting QuickBooksAdapter.ExportRepairOrderPayment()");
            AccountingRepairOrderPayment accountingRepairOrderPayment = accountingRepairOrderPaymentPackage.AccountingRepairOrderPayment;
            AccountingRepairOrder accountingRepairOrder = accountingRepairOrderPaymentPackage.AccountingRepairOrder;

            // When the payment has no memo, its payment number padded to three digits starts the
            // memo, so payment 7 gives "007"; with insurance data this becomes "007, Insurance
            // Company:Acme, Claim #:C-1".
            StringBuilder memo = new StringBuilder(string.IsNullOrEmpty(accountingRepairOrderPayment.Memo) ? accountingRepairOrderPayment.CustomerPaymentNumber.ToString().PadLeft(3, '0') : accountingRepairOrderPayment.Memo);

            if (!string.IsNullOrEmpty(accountingRepairOrder.InsuranceCompanyName))
            {
                memo.Append($", Insurance Company:{accountingRepairOrder.InsuranceCompanyName}");
            }

            if (!string.IsNullOrEmpty(accountingRepairOrder.InsuranceClaimNumber))
            {
                memo.Append($", Claim #:{accountingRepairOrder.InsuranceClaimNumber}");
            }

            // Adjustments are sent as a customer adjustment object, and ordinary payments as a
            // customer payment with IsAutoApply set.
            if (accountingRepairOrderPayment.IsAdjustment)
            {
                // GLAccountNumber comes from the payment account that matches the payment type
                // name, and is empty when none matches. For the VehicleOwner format the customer
                // reference is the stored customer name joined to the repair order number, e.g.
                // "OwnerName:1001"; otherwise it is the stored name alone. A missing class name
                // becomes an empty string here, unlike in the other exports.
                QuickBooksCustomerAdjustment qbCustomerAdjustment = new QuickBooksCustomerAdjustment()
                {
                    QuickBooksID = accountingRepairOrderPayment.ExternalAccountingID,
                    TransactionDate = accountingRepairOrderPayment.ReceiptDate,
                    ReferenceNumber = accountingRepairOrder.RepairOrderNumber,
                    Memo = memo.ToString(),
                    GLAccountNumber = getMainAccountNumber(accountingRepairOrderPayment.CustomerPaymentTypeName),
                    AccountsReceivableAccount = _accountingGroup.QuickBooksAccountsReceivableAccountName,
                    AdjustmentAmount = accountingRepairOrderPayment.Amount,
                    CustomerExtAccountingID = (_accountingGroup.CustomerFormatType
                                               == AccountingGroupCustomerFormatType.VehicleOwner
                                ? $"{accountingRepairOrder.Customer.ExternalAccountingID}:{accountingRepairOrder.RepairOrderNumber}"
                                : accountingRepairOrder.Customer.ExternalAccountingID),
                    QuickBooksClassName = getQuickBooksClassName(accountingRepairOrder.RepairFacilityID) ?? string.Empty
                };
                
                QuickBooksCustomerAdjustment exportedqbCustomerAdjustment;
                // False marks the payment as a duplicate, and the message then uses the reference
                // number from the object that was sent.
                if (QuickBooksFacade.ExportCustomerAdjustment(_connectonContext, qbCustomerAdjustment, out exportedqbCustomerAdjustment))
                {
                    accountingRepairOrderPaymentPackage.ResultMessage =
                        string.Format("Adjustment Journal Entry for RO# {0} was exported and assigned QuickBooks TxnID {1}.",
                        exportedqbCustomerAdjustment.ReferenceNumber,
                        exportedqbCustomerAdjustment.QuickBooksID);
                }
                else
                {
                    accountingRepairOrderPayment.IsDuplicate = true;
                    accountingRepairOrderPaymentPackage.ResultMessage =
                        string.Format("Adjustment Journal Entry for RO# {0} was not exported.",
                        qbCustomerAdjustment.ReferenceNumber);
                }
                // The returned ID is stored whichever way the facade answered.
                accountingRepairOrderPayment.ExternalAccountingID = exportedqbCustomerAdjustment.QuickBooksID;
            }
            else
            {
                QuickBooksCustomerPayment qbCustomerPayment = new QuickBooksCustomerPayment();

                // The payment targets the repair order's QuickBooks record, by list ID and by
                // repair order number.
                qbCustomerPayment.CustomerListID = accountingRepairOrder.ExternalAccountingID;
                qbCustomerPayment.CustomerKey = accountingRepairOrder.RepairOrderNumber;
                qbCustomerPayment.IsAutoApply = true;
                qbCustomerPayment.AccountsReceivableAccountKey = _accountingGroup.QuickBooksAccountsReceivableAccountName;
                // The payment method comes from PaymentMethodCode. The reference number is the
                // payment's own, not the repair order number used for adjustments.
                qbCustomerPayment.PaymentMethodKey = accountingRepairOrderPayment.PaymentMethodCode;
                qbCustomerPayment.Amount = accountingRepairOrderPayment.Amount;
                qbCustomerPayment.TransactionDate = accountingRepairOrderPayment.ReceiptDate;
                qbCustomerPayment.ReferenceNumber = accountingRepairOrderPayment.ReferenceNumber;
                qbCustomerPayment.Memo = memo.ToString();
                qbCustomerPayment.QuickBooksID = accountingRepairOrderPayment.ExternalAccountingID;
                QuickBooksCustomerPayment exportedQBCustomerPayment;

                // False sets IsDuplicate, and that message is built from the object sent rather
                // than the one returned.
                if (QuickBooksFacade.ExportCustomerPayment(_connectonContext, qbCustomerPayment, out exportedQBCustomerPayment))
                {
                    accountingRepairOrderPaymentPackage.ResultMessage =
                        string.Format("Repair Order Invoice {0} for RO {1} exported and assigned QuickBooks TxnID {2}",
                        exportedQBCustomerPayment.ReferenceNumber,
                        exportedQBCustomerPayment.CustomerKey,
                        exportedQBCustomerPayment.QuickBooksID);
                }
                else
                {
                    accountingRepairOrderPayment.IsDuplicate = true;
                    accountingRepairOrderPaymentPackage.ResultMessage =
                        string.Format("Repair Order Invoice {0} for RO {1} was not exported.",
                        qbCustomerPayment.ReferenceNumber,
                        qbCustomerPayment.CustomerKey);
                }

                // The returned payment's ID is written back in both outcomes.
                accountingRepairOrderPayment.ExternalAccountingID = exportedQBCustomerPayment.QuickBooksID;
            }
            Tracer.RaiseVerbose(kNamespace, "End QuickBooksAdapter.ExportRepairOrderPayment()");
        }

        /// <summary>
        /// Exports a list of repair order payments or adjustments to the remote accounting system.
        /// </summary>
        /// <param name="accountingRepairOrderPaymentPackages"></param>
        public void ExportRepairOrderPayments(List<AccountingRepairOrderPaymentPackage> accountingRepairOrderPaymentPackages)
        {
            Tracer.RaiseVerbose(kNamespace, "Starting QuickBooksAdapter.ExportRepairOrderPayments()");

            // Payments and adjustments are exported in list order through
            // ExportRepairOrderPayment.
            foreach (AccountingRepairOrderPaymentPackage item in accountingRepairOrderPaymentPackages)
            {
                ExportRepairOrderPayment(item);
            }

            Tracer.RaiseVerbose(kNamespace, "End QuickBooksAdapter.ExportRepairOrderPayments()");
        }

        /// <summary>
        /// Looks up a Customer name that is use for jobs in QuickBooks.
        /// </summary>
        /// <param name="listID"></param>
        /// <returns></returns>
        public string LookupCustomerName(string listID)
        {
            Tracer.RaiseVerbose(kNamespace, "Begin QuickBooksAdapter.LookupCustomerName()");
            // Resolves a QuickBooks list ID to a customer name through the facade, so it needs the
            // context opened by Connect.
            string customerName = QuickBooksFacade.GetCustomerName(_connectonContext, listID);
            Tracer.RaiseVerbose(kNamespace, "End QuickBooksAdapter.LookupCustomerName()");
            return customerName;
        }

        #endregion

        #endregion

        /******************************************************************************
         * Private Instance Methods
         ******************************************************************************/
        #region Private Instance Methods

        private QuickBooksCreditMemo exportNegativeInvoice(AccountingRepairOrderInvoice invoice, AccountingRepairOrder repairOrder)
        {
            // The memo is built as for invoices: insurance company, then claim number, each only
            // when present.
            StringBuilder memo = new StringBuilder();

            if (!string.IsNullOrEmpty(repairOrder.InsuranceCompanyName))
            {
                memo.Append($"Insurance Company:{repairOrder.InsuranceCompanyName}");
            }

            if (!string.IsNullOrEmpty(repairOrder.InsuranceClaimNumber))
            {
                memo.Append($", Claim #:{repairOrder.InsuranceClaimNumber}");
            }

            // The header mirrors the invoice: customer by list ID and repair order number, class,
            // receivable account, reference number formatted with 11, invoice date also used as
            // due date, and billing to the person or company at the primary address.
            var memberCreditMemo = new QuickBooksCreditMemo(AutoSalesTaxCalcEnabled)
            {
                QuickBooksID = invoice.ExternalAccountingID,
                CustomerListID = repairOrder.ExternalAccountingID,
                CustomerKey = repairOrder.RepairOrderNumber,
                ClassKey = getQuickBooksClassName(repairOrder.RepairFacilityID),
                AccountsReceivableAccountKey = _accountingGroup.QuickBooksAccountsReceivableAccountName,
                ReferenceNumber = invoice.GetFormattedInvoiceNumber(11),
                RecognitionNumber = invoice.RecognitionNumber,
                TransactionDate = invoice.InvoiceDate,
                DueDate = invoice.InvoiceDate,
                Memo = memo.ToString(),
                BillAddress =
                {
                    Addr1 = repairOrder.Customer.IsIndividual ? repairOrder.Customer.Name.FullName : repairOrder.Customer.CompanyName,
                    Addr2 = repairOrder.Customer.PrimaryAddress.StreetAddress,
                    Addr3 = repairOrder.Customer.PrimaryAddress.StreetAddress2,
                    City = repairOrder.Customer.PrimaryAddress.City,
                    State = repairOrder.Customer.PrimaryAddress.StateCode,
                    PostalCode = repairOrder.Customer.PrimaryAddress.FullZip
                }
            };

            foreach (var invoiceItem in invoice.Items)
            {
                // Each line amount is negated, so an invoice line of -150 becomes a credit line of
                // 150 and one of 100 becomes -100.
                var lineItem = new CreditMemoLine()
                {
                    ItemKey = invoiceItem.SalesItemCode,
                    Amount = -(invoiceItem.Amount)
                };

                // Tax lines are recognized by the same two descriptions used on invoices.
                if ((string.Compare(invoiceItem.ItemDescription, "Sales Tax", true) != 0)
                    && (string.Compare(invoiceItem.ItemDescription, "Sales Tax Adjustment", true) != 0))
                {
                    // Sale lines keep the item's own quantity, unlike invoice lines, which use 1.
                    lineItem.Quantity = invoiceItem.Quantity;
                    lineItem.SalesTaxCategory = invoiceItem.IsTaxable ? InvoiceItemSalesTaxCategory.Taxable : InvoiceItemSalesTaxCategory.NonTaxable;
                }
                else
                {
                    // Tax lines post to the sales tax payable account and get no tax category.
                    lineItem.IsSalesTax = true;
                    lineItem.SalesTaxCategory = InvoiceItemSalesTaxCategory.NotApplicable;
                    lineItem.AccountKey = _accountingGroup.SalesTaxPayableAccount;
                }

                memberCreditMemo.CreditMemoLineItems.Add(lineItem);
            }

            // The memo is returned unsent; ExportRepairOrderInvoice passes it to the facade.
            return memberCreditMemo;
        }

        /// <summary>
        /// Linear search that returns the class name of the first facility with this ID, or null
        /// when the group has no such facility.
        /// </summary>
        private string getQuickBooksClassName(int repairFacilityID)
        {
            foreach (var repairFacility in _accountingGroup.RepairFacilities)
            {
                if(repairFacility.RepairFacilityID == repairFacilityID)
                { return repairFacility.QuickBooksClassName; }
            }

            return null;
        }

        /// <summary>
        /// Constructs an AccountingVendor using the data from the QuickBooksVendor.
        /// </summary>
        /// <param name="quickBooksVendor"></param>
        /// <param name="isOnlineEdition"></param>
        /// <returns></returns>
        private static AccountingVendor quickBooksVendorToAccountingVendor(QuickBooksVendor quickBooksVendor, bool isOnlineEdition)
        {
            // Desktop addresses are first reduced in place to two street lines on the QuickBooks
            // object.
            if (!isOnlineEdition)
            {
                standardizeVendorAddress(quickBooksVendor);
            }

            AccountingVendor accountingVendor = new AccountingVendor();

            accountingVendor.ExternalAccountingID = quickBooksVendor.QuickBooksID;
            accountingVendor.Name = quickBooksVendor.Name;
            // Text fields are truncated before being stored: 50 characters for account number, 40
            // for street lines, 30 for city and 2 for state.
            accountingVendor.AccountNumber = StringUtility.Truncate(quickBooksVendor.AccountNumber, 50);
            accountingVendor.EmailAddress = quickBooksVendor.Email;
            accountingVendor.Address.StreetAddress = StringUtility.Truncate(quickBooksVendor.VendorAddress.Addr1, 40);
            accountingVendor.Address.StreetAddress2 = StringUtility.Truncate(quickBooksVendor.VendorAddress.Addr2, 40);
            accountingVendor.Address.City = StringUtility.Truncate(quickBooksVendor.VendorAddress.City, 30);
            accountingVendor.Address.StateCode = StringUtility.Truncate(quickBooksVendor.VendorAddress.State, 2);

            // The zip, both phones and the fax go through parsing methods whose outcomes are not
            // used here.
            accountingVendor.Address.TryParseZip(quickBooksVendor.VendorAddress.PostalCode);

            accountingVendor.Phone.TryParse(quickBooksVendor.Phone);
            // After parsing, both phones are typed as telephone and the fax as fax.
            accountingVendor.Phone.Type = Common.DomainObjects.ContactPhoneType.Telephone;

            accountingVendor.Phone2.TryParse(quickBooksVendor.AltPhone);
            accountingVendor.Phone2.Type = Common.DomainObjects.ContactPhoneType.Telephone;

            accountingVendor.Fax.TryParse(quickBooksVendor.Fax);
            accountingVendor.Fax.Type = Common.DomainObjects.ContactPhoneType.Fax;

            accountingVendor.Contact = quickBooksVendor.Contact;
            accountingVendor.AlternateContact = quickBooksVendor.AltContact;

            return accountingVendor;
        }

        /// <summary>
        /// Standardizes the vendor's address in the following manner:
        /// 1. Attempts to remove the Company Name (or a line holding the last name) from the first line. 
        /// 2. Attempts to remove the line holding the zip, State and City, and every line after it. 
        /// 3. Attempts to remove a remaining line holding the City and every line after it.
        /// 4. Keeps the first two remaining lines as addr1 and addr2 and sets the other addr fields to an empty string.
        /// </summary>
        /// <param name="quickBooksVendor"></param>
        private static void standardizeVendorAddress(QuickBooksVendor quickBooksVendor)
        {
            // The vendor and its address must both be present; these asserts run before the try,
            // so a failure here is not turned into a warning.
            Asserter.AssertIsNotNull(nameof(quickBooksVendor), quickBooksVendor);
            Asserter.AssertIsNotNull("quickBooksVendor.VendorAddress", quickBooksVendor.VendorAddress);
            List<string> vendorAddressStrings = new List<string>();

            // All five lines are collected, with nulls as empty strings, so the list always starts
            // with five entries.
            vendorAddressStrings.Add(quickBooksVendor.VendorAddress.Addr1 ?? string.Empty);
            vendorAddressStrings.Add(quickBooksVendor.VendorAddress.Addr2 ?? string.Empty);
            vendorAddressStrings.Add(quickBooksVendor.VendorAddress.Addr3 ?? string.Empty);
            vendorAddressStrings.Add(quickBooksVendor.VendorAddress.Addr4 ?? string.Empty);
            vendorAddressStrings.Add(quickBooksVendor.VendorAddress.Addr5 ?? string.Empty);

            try
            {
                // Drops the first line when it equals the company name, ignoring case.
                if (vendorAddressStrings.Count > 0
                    && string.Compare(vendorAddressStrings[0], quickBooksVendor.CompanyName, true) == 0)
                {
                    vendorAddressStrings.RemoveAt(0);
                }

                // Then drops a first line that contains the vendor's last name, ignoring case, so
                // a contact-name line is removed as well.
                if (vendorAddressStrings.Count > 0
                    && !string.IsNullOrEmpty(quickBooksVendor.LastName)
                    && vendorAddressStrings[0].ToUpper().Contains(quickBooksVendor.LastName.ToUpper()))
                {
                    vendorAddressStrings.RemoveAt(0);
                }

                // start, cityIndex and stateIndex use 0 for not found, so a match on the first
                // remaining line is handled like no match.
                int start = 0;
                int cityIndex = 0;
                int stateIndex = 0;
                string zip = string.Empty;
                if (!string.IsNullOrEmpty(quickBooksVendor.VendorAddress.PostalCode))
                {
                    // The zip search uses the postal code truncated to five characters and runs
                    // only when the result is exactly five long.
                    zip = StringUtility.Truncate(quickBooksVendor.VendorAddress.PostalCode, 5);

                    if (zip.Length == 5)
                    {
                        // Searches from the last line upward, so the lowest line holding the zip
                        // wins.
                        for (int i = vendorAddressStrings.Count - 1; i > -1; i--)
                        {
                            if (vendorAddressStrings[i].Contains(zip))
                            {
                                start = i;
                                break;
                            }
                        }
                    }
                }
                // Worked example: lines "Acme Parts", "12 Main St", "Springfield, IL 62704",
                // company "Acme Parts", no last name, city Springfield, state IL, postal code
                // 62704. The first line is dropped and the zip is found at index 1. That line is
                // cut to "Springfield, IL", matches both state and city, and is removed with
                // everything after it, leaving Addr1 "12 Main St" and Addr2 empty.
                if (start > 0)
                {
                    // Keeps only the text before the zip; IndexOf finds it because Contains
                    // matched during the search.
                    vendorAddressStrings[start] = vendorAddressStrings[start].Substring(0, vendorAddressStrings[start].IndexOf(zip)).Trim();

                    if (!string.IsNullOrEmpty(quickBooksVendor.VendorAddress.State)
                        && vendorAddressStrings[start].Trim().ToUpper().EndsWith(quickBooksVendor.VendorAddress.State.Trim().ToUpper()))
                    {
                        stateIndex = start;
                    }

                    if (!string.IsNullOrEmpty(quickBooksVendor.VendorAddress.City)
                        && vendorAddressStrings[start].ToUpper().Contains(quickBooksVendor.VendorAddress.City.ToUpper()))
                    {
                        cityIndex = start;
                    }

                    // Removes the zip line and every line after it, including the empty trailing
                    // entries.
                    vendorAddressStrings.RemoveRange(start, vendorAddressStrings.Count - start);
                }
                // When no state was found yet, the last remaining line is tested for ending with
                // the state. If it matches, only that line is removed, and the city is recorded if
                // the line also holds it.
                if (stateIndex == 0
                    && !string.IsNullOrEmpty(quickBooksVendor.VendorAddress.State)
                    && !string.IsNullOrEmpty(quickBooksVendor.VendorAddress.State)
                    && vendorAddressStrings[vendorAddressStrings.Count - 1].Trim().ToUpper().EndsWith(quickBooksVendor.VendorAddress.State.Trim().ToUpper()))
                {
                    stateIndex = vendorAddressStrings.Count - 1;

                    if (!string.IsNullOrEmpty(quickBooksVendor.VendorAddress.City)
                        && vendorAddressStrings[stateIndex].ToUpper().Contains(quickBooksVendor.VendorAddress.City.ToUpper()))
                    {
                        cityIndex = stateIndex;
                    }

                    vendorAddressStrings.RemoveRange(stateIndex, 1);
                }
                // If no city was found yet, any line containing the city cuts the list there.
                // Because the scan runs upward, the final cut is at the earliest such line, which
                // is dropped along with all lines after it.
                if (cityIndex == 0
                    && !string.IsNullOrEmpty(quickBooksVendor.VendorAddress.City))
                {
                    for (int i = vendorAddressStrings.Count - 1; i > -1; i--)
                    {
                        if (vendorAddressStrings[i].ToUpper().Contains(quickBooksVendor.VendorAddress.City.Trim().ToUpper()))
                        {
                            vendorAddressStrings.RemoveRange(i, vendorAddressStrings.Count - i);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A parsing error is only traced as a warning, and the finally block still
                // rewrites the address from whatever the list holds.
                Tracer.RaiseWarning(kNamespace, string.Format("Unable to import the vendor address for vendor {0} accurately.", quickBooksVendor.Name), ex);
            }
            finally
            {
                // Only the first two remaining lines survive, as Addr1 and Addr2; Addr3 to Addr5
                // are always cleared.
                quickBooksVendor.VendorAddress.Addr1 =vendorAddressStrings.Count> 0 ? vendorAddressStrings[0] : string.Empty;
                quickBooksVendor.VendorAddress.Addr2 =vendorAddressStrings.Count> 1 ? vendorAddressStrings[1] : string.Empty;
                quickBooksVendor.VendorAddress.Addr3 = string.Empty;
                quickBooksVendor.VendorAddress.Addr4 = string.Empty;
                quickBooksVendor.VendorAddress.Addr5 = string.Empty;
            }
        }

        /// <summary>
        /// Individuals are named last-name-first through FullNameReverse and businesses by company
        /// name, both truncated to 38 characters. The bill address instead uses the full name or
        /// the company name.
        /// </summary>
        private void populateOwnerCustomer(AccountingCustomer accountingCustomer, QuickBooksCustomer quickBooksCustomer)
        {
            if (accountingCustomer.IsIndividual)
            {
                quickBooksCustomer.CustomerName = StringUtility.Truncate(accountingCustomer.Name.FullNameReverse, 38);
            }
            else
            {
                quickBooksCustomer.CustomerName = StringUtility.Truncate(accountingCustomer.CompanyName, 38);
            }

            // Company, contact and name parts are copied as they are, whether or not the customer
            // is an individual.
            quickBooksCustomer.CompanyName = accountingCustomer.CompanyName;
            quickBooksCustomer.Contact = accountingCustomer.Name.FullName;
            quickBooksCustomer.Salutation = accountingCustomer.Name.Title;
            quickBooksCustomer.FirstName = accountingCustomer.Name.FirstName;
            quickBooksCustomer.MiddleName = accountingCustomer.Name.MiddleInitial;
            quickBooksCustomer.LastName = accountingCustomer.Name.LastName;
            // Phones and fax are sent as full-number strings.
            quickBooksCustomer.Phone = accountingCustomer.PrimaryPhone.ToFullNumber();
            quickBooksCustomer.AltPhone = accountingCustomer.SecondaryPhone.ToFullNumber();
            quickBooksCustomer.Fax = accountingCustomer.PrimaryFax.ToFullNumber();
            if (accountingCustomer.IsIndividual)
            {
                quickBooksCustomer.BillAddress.Addr1 = accountingCustomer.Name.FullName;
            }
            else
            {
                quickBooksCustomer.BillAddress.Addr1 = accountingCustomer.CompanyName;
            }
            quickBooksCustomer.BillAddress.Addr2 = accountingCustomer.PrimaryAddress.StreetAddress;
            quickBooksCustomer.BillAddress.Addr3 = accountingCustomer.PrimaryAddress.StreetAddress2;
            quickBooksCustomer.BillAddress.City = accountingCustomer.PrimaryAddress.City;
            quickBooksCustomer.BillAddress.State = accountingCustomer.PrimaryAddress.StateCode;
            quickBooksCustomer.BillAddress.PostalCode = accountingCustomer.PrimaryAddress.FullZip;
            quickBooksCustomer.Email = accountingCustomer.Email;
            // Marks the customer as taxable. When auto-calculation is off, the fixed "FENSALIX"
            // sales tax item is also set.
            quickBooksCustomer.SalesTaxCodeKey = "Tax";
            if (!AutoSalesTaxCalcEnabled)
            {
                quickBooksCustomer.ItemSalesTaxKey = "FENSALIX";
            }
        }

        /// <summary>
        /// An insurance customer is named only by its stored external ID, used as both name and
        /// company name; no address or contact is set.
        /// </summary>
        private void populateInsuranceCustomer(AccountingCustomer accountingCustomer, QuickBooksCustomer quickBooksCustomer)
        {
            quickBooksCustomer.CustomerName = accountingCustomer.ExternalAccountingID;
            quickBooksCustomer.CompanyName = accountingCustomer.ExternalAccountingID;

            // The tax settings match those in populateOwnerCustomer.
            quickBooksCustomer.SalesTaxCodeKey = "Tax";
            if (!AutoSalesTaxCalcEnabled)
            {
                quickBooksCustomer.ItemSalesTaxKey = "FENSALIX";
            }
        }

        /// <summary>
        /// Returns the main account number of the first payment account whose receipt type name
        /// exactly equals the payment type name, or an empty string when none does.
        /// </summary>
        private string getMainAccountNumber(string paymentTypeName)
        {
            var paymentAccount = _accountingGroup.PaymentAccounts.Find(x => x.ReceiptType.Name == paymentTypeName);
            if (paymentAccount != null)
            {
                return paymentAccount.MainAccountNumber;
            }

            return string.Empty;
        }
        #endregion

        /***********************************
         * Private Instance Data
         ***********************************/
        #region Private Instance Data

        private const string kNamespace = "FENSALIX.Adapters.QuickBooks";

        /// <summary>
        /// Set once by the constructor and read by the exports and helpers for all configuration.
        /// </summary>
        private readonly AccountingGroup _accountingGroup;

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // The _disposed flag makes every Dispose call after the first do nothing.
            if (! _disposed)
            {
                try
                {
                    // Errors from Disconnect are ignored so that this call does not throw;
                    // Disconnect has already traced them before rethrowing.
                    Disconnect();
                }
                catch
                {
                    // Ignore
                }

                _disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Set by the first Dispose call and read only by Dispose.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// The QuickBooks connection context.
        /// </summary>
        private ConnectionContext _connectonContext;
    }
}
