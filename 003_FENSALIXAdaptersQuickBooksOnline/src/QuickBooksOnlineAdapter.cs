/*
 * Connects the accounting-adapter interface to QuickBooks Online. Domain packages are turned into
 * Intuit data objects by Converter and sent through the Exporter, and the returned IDs, names and
 * duplicate flags are written back onto the packages. Callers get one shared instance from Create,
 * which stores the accounting group and OAuth callback URL in its AdapterContext. Connect must run
 * next: it creates the ConnectionContext the Exporter shares and, once an access token exists,
 * loads the class, item, account, tax code and payment method reference lists into that context.
 * Export methods pass the same AdapterContext to Converter, and repair order exports register job
 * customers in it, a lookup each token-bearing Connect empties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENSALIX.Adapters.Accounting;
using FENSALIX.Framework;
using FENSALIX.Framework.Tracing;
using FENSALIX.One.DomainObjects;
using Intuit.Ipp.Data;

namespace FENSALIX.Adapters.QuickBooksOnline
{
    /// <summary>
    /// Implements IAccountingAdapter for QuickBooks Online. Instances come only from Create,
    /// because the constructor is private, and every call to Create returns the one static
    /// instance.
    /// </summary>
    public class QuickBooksOnlineAdapter : IAccountingAdapter
    {
        /// <summary>
        /// Null until the first Connect, which creates it and assigns it to _exporter. Later
        /// Connects reuse it, so the Exporter keeps holding the same object across reconnects.
        /// </summary>
        private ConnectionContext _connectionContext;
        /// <summary>
        /// Created once in the constructor and kept for the instance's lifetime; every QuickBooks
        /// call made by this class goes through it.
        /// </summary>
        private readonly Exporter _exporter;

        /// <summary>
        /// Holds the accounting group, callback URL, reference lists and vendor and job lookups.
        /// Create replaces only the group and URL on each call; the reference lists stay until the
        /// next Connect with a token reassigns them.
        /// </summary>
        public AdapterContext AdapterContext { get; set; }

        /// <summary>
        /// Reads straight from the connection context, so Connect must have run first; before that
        /// _connectionContext is null.
        /// </summary>
        public bool HasAccessToken
        {
            get { return _connectionContext.HasAccessToken; }
        }

        /// <summary>
        /// Shared by every caller of Create. Connect and several export methods read
        /// _instance.AdapterContext instead of this.AdapterContext, which is the same object
        /// because Create is the only place an adapter is built.
        /// </summary>
        private static QuickBooksOnlineAdapter _instance;

        /// <summary>
        /// Returns the shared adapter after checking that the group uses QuickBooks Online,
        /// stamping the group and callback URL onto its context. Any exception, including a failed
        /// assertion, is traced and rethrown wrapped in FENSALIXException with the same message.
        /// </summary>
        [STAThread]
        public static QuickBooksOnlineAdapter Create(AccountingGroup accountingGroup, string fensalixOauthCallbackBaseUrl)
        {
            try
            {
                Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Creating QuickBooks Online adapter.");
                // A non-QuickBooks Online group is rejected here; any failure is traced and
                // rethrown as FENSALIXException.
                Asserter.Assert(accountingGroup.AccountingPackageType == AccountingPackageType.QuickBooksOnline,
                                "Attempt to use a QuickBooks Online adapter for a Non-QuickBooks Online Accounting Group.");

                // Only the first call constructs the adapter. Later calls reuse it and just
                // overwrite the group and callback URL below, so two accounting groups never hold
                // separate adapters at the same time.
                if (_instance == null)
                {
                    _instance = new QuickBooksOnlineAdapter {AdapterContext = new AdapterContext()};
                }
                _instance.AdapterContext.AccountingGroup = accountingGroup;
                _instance.AdapterContext.FensalixOauthCallbackBaseUrl = fensalixOauthCallbackBaseUrl;

                return _instance;
            }
            catch (Exception ex)
            {
                Tracer.RaiseError("FENSALIX.Adapters.QuickBooksOnline", ex);
                throw new FENSALIXException(ex.Message, ex);
            }
        }

        /// <summary>
        /// The Exporter exists from construction on but has no connection until Connect assigns
        /// one.
        /// </summary>
        private QuickBooksOnlineAdapter()
        {
            _exporter = new Exporter();
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Created QuickBooks Online adapter.");
        }

        public void Initialize(AccountingGroup accountingGroup)
        {
            throw new NotSupportedException();
        }

        public void Connect()
        {
            bool connectionEstablished;

            if (_connectionContext == null)
            {
                //First time connecting, create a new connection
                _connectionContext = new ConnectionContext();
                // Wires the Exporter to this context once; the reference-list calls below all go
                // through the Exporter.
                _exporter.Connection = _connectionContext;
            }

            // Copied on every Connect so that a URL changed by a later Create reaches the existing
            // connection object.
            _connectionContext.FensalixOauthCallbackBaseUrl = _instance.AdapterContext.FensalixOauthCallbackBaseUrl;
            // Reference lists are refreshed only when Connect reports success and a token is
            // present. Success without a token just logs a warning and leaves any earlier lists in
            // place, and a failed connect does neither.
            connectionEstablished = _connectionContext.Connect();

            if (connectionEstablished)
            {
                if (_connectionContext.HasAccessToken)
                {
                    // retrieve the ClassRef list from QuickBooks
                    _instance.AdapterContext.ClassRefDictionary = _exporter.GetClassRefDictionary();

                    // retrieve the ItemRef list from QuickBooks
                    _instance.AdapterContext.ItemRefList = _exporter.GetItemRefList();

                    // retrieve the AccountRef list from QuickBooks
                    _instance.AdapterContext.AccountRefList = _exporter.GetAccountRefList();

                    // retrieve the TaxCode list from QuickBooks
                    _instance.AdapterContext.TaxCodeRefDictionary = _exporter.GetTaxCodeRefDictionary();
                    // Payment methods are loaded here too. ExportRepairOrderPayments reloads them
                    // for each batch, and ExportRepairOrderPayment fetches them only while the
                    // dictionary is still null.
                    _instance.AdapterContext.PaymentMethodRefDictionary = _exporter.GetPaymentMethodRefDictionary();

                    // Clear the Jobs Lookup so it will be repopulated on export
                    if (_instance.AdapterContext.JobCustomerDictionary.Count > 0)
                    {
                        // Emptied so that job customers cached before this connect are not reused;
                        // repair order exports add entries back through AddJobCustomer.
                        _instance.AdapterContext.JobCustomerDictionary.Clear();
                    }

                    Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Connected to QuickBooks Online.");
                }
                if (!_connectionContext.HasAccessToken)
                {
                    Tracer.RaiseWarning("FENSALIX.Adapters.QuickBooksOnline",
                                        "Connecting to QuickBooks Online fail to retrieve AccessToken.");
                }
            }
        }

        /// <summary>
        /// Follows the same trace-and-wrap pattern as Create. When Connect never ran there is no
        /// connection to close, but the disconnected trace is still written.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                if (_connectionContext != null)
                {
                    _connectionContext.Disconnect();
                }
                Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Disconnected from QuickBooks Online.");
            }
            catch (Exception ex)
            {
                Tracer.RaiseError("FENSALIX.Adapters.QuickBooksOnline", ex);
                throw new FENSALIXException(ex.Message, ex);
            }
        }

        #region IAccountingAdapter Members

        /// <summary>
        /// Fetches all vendors through the Exporter and converts them in order, so the result holds
        /// one AccountingVendor per returned Vendor; an empty fetch yields an empty list.
        /// </summary>
        [STAThread]
        public List<AccountingVendor> ImportVendors()
        {
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Begin QuickBooksOnlineAdapter.ImportVendors()");

            List<Vendor> vendors = _exporter.ImportVendors();
            List<AccountingVendor> accountingVendors = new List<AccountingVendor>();
            AccountingVendor accountingVendor;
            foreach (Vendor vendor in vendors)
            {
                accountingVendor = Converter.ConvertToAccountingVendor(vendor);
                accountingVendors.Add(accountingVendor);
            }

            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "End QuickBooksOnlineAdapter.ImportVendors()");

            return accountingVendors;
        }

        /// <summary>
        /// Exports packages one at a time in list order. No exception is caught here, so an error
        /// thrown for one package stops the rest.
        /// </summary>
        [STAThread]
        public void ExportVendors(List<AccountingVendorPackage> accountingVendorPackages)
        {
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Begin QuickBooksOnlineAdapter.ExportVendors()");
            foreach (AccountingVendorPackage accountingVendorPackage in accountingVendorPackages)
            {
                ExportVendor(accountingVendorPackage);
            }
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "End QuickBooksOnlineAdapter.ExportVendors()");
        }

        /// <summary>
        /// Converts the package into a new Vendor and sends it. The Exporter's bool only selects
        /// the result message; the returned vendor, when non-null, is recorded independently of
        /// that bool.
        /// </summary>
        [STAThread]
        public void ExportVendor(AccountingVendorPackage accountingVendorPackage)
        {
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Begin QuickBooksOnlineAdapter.ExportVendor()");
            Vendor vendor = new Vendor();
            Converter.PopulateVendor(accountingVendorPackage, vendor);
            Vendor exportedVendor;
            var exported = _exporter.ExportVendor(vendor, out exportedVendor);
            if (exported)
            {
                // For example, a package vendor named Acme exported as Acme Parts with Id 57 gets
                // "Vendor Acme exported as Acme Parts and assigned QuickBooks Vendor ID 57".
                accountingVendorPackage.ResultMessage = String.Format("Vendor {0} exported as {1} and assigned QuickBooks Vendor ID {2}", accountingVendorPackage.AccountingVendor.Name, exportedVendor.DisplayName, exportedVendor.Id);
            }
            else
            {
                accountingVendorPackage.ResultMessage = String.Format("Vendor {0} was not exported.", accountingVendorPackage.AccountingVendor.Name);
            }
            // Runs even when exported is false, so a vendor the Exporter hands back without
            // exporting still has its Id, display name and vendor-lookup entry stored.
            if(exportedVendor != null)
            {
                _instance.AdapterContext.AddVendorRefDictionary(exportedVendor.DisplayName, exportedVendor.Id);
                accountingVendorPackage.AccountingVendor.ExternalAccountingID = exportedVendor.Id;
                accountingVendorPackage.ExportedName = exportedVendor.DisplayName;
            }
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "End QuickBooksOnlineAdapter.ExportVendor()");
        }

        /// <summary>
        /// Exports bills one by one in list order; an exception from any bill ends the loop.
        /// </summary>
        [STAThread]
        public void ExportVendorBills(List<AccountingVendorBillPackage> accountingVendorBillPackages)
        {
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Start QuickBooksOnlineAdapter.ExportVendorBills()");
            foreach (var accountingVendorBillPackage in accountingVendorBillPackages)
            {
                ExportVendorBill(accountingVendorBillPackage);
            }
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "End QuickBooksOnlineAdapter.ExportVendorBills()");
        }

        /// <summary>
        /// Builds a Bill from the package and the shared AdapterContext. A true return clears
        /// IsDuplicate; a false return is reported as a bill already present in QuickBooks Online
        /// and sets IsDuplicate.
        /// </summary>
        [STAThread]
        public void ExportVendorBill(AccountingVendorBillPackage accountingVendorBillPackage)
        {
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Start QuickBooksOnlineAdapter.ExportVendorBill()");

            Bill bill = new Bill();
            Converter.PopulateVendorBill(accountingVendorBillPackage, bill, _instance.AdapterContext);

            Bill resultBill;
            if (_exporter.ExportVendorBill(bill, out resultBill))
            {
                accountingVendorBillPackage.ResultMessage =
                    String.Format("Vendor Bill exported: Invoice # {0} for vendor {1}.",
                                  bill.DocNumber,
                                  accountingVendorBillPackage.AccountingVendor.Name);

                accountingVendorBillPackage.AccountingVendorBill.IsDuplicate = false;
            }
            else
            {
                accountingVendorBillPackage.ResultMessage =
                    String.Format(
                        "Vendor Bill not exported: Invoice # {0} for vendor {1}. Bill already exists in QuickBooks Online.",
                        bill.DocNumber,
                        accountingVendorBillPackage.AccountingVendor.Name);
                accountingVendorBillPackage.AccountingVendorBill.IsDuplicate = true;
            }
            // Set after both branches, so a duplicate bill also takes the Id of the bill the
            // Exporter returned.
            accountingVendorBillPackage.AccountingVendorBill.ExternalAccountingID = resultBill.Id;
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", accountingVendorBillPackage.ResultMessage);
        }

        /// <summary>
        /// Exports credits one by one in list order; an exception from any credit ends the loop.
        /// </summary>
        [STAThread]
        public void ExportVendorCredits(List<AccountingVendorCreditPackage> accountingVendorCreditPackages)
        {
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Start QuickBooksOnlineAdapter.ExportVendorCredits()");
            foreach (AccountingVendorCreditPackage accountingVendorCreditPackage in accountingVendorCreditPackages)
            {
                ExportVendorCredit(accountingVendorCreditPackage);
            }
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "End QuickBooksOnlineAdapter.ExportVendorCredits()");
        }

        /// <summary>
        /// Mirrors ExportVendorBill for vendor credits: a true return clears IsDuplicate, and a
        /// false return is reported as an existing credit and sets it.
        /// </summary>
        [STAThread]
        public void ExportVendorCredit(AccountingVendorCreditPackage accountingVendorCreditPackage)
        {
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Start QuickBooksOnlineAdapter.ExportVendorCredit()");

            // Local reference to the package's credit. IsDuplicate below is set through it and
            // ExternalAccountingID through the package, both on the same object.
            AccountingVendorCredit accountingVendorCredit = accountingVendorCreditPackage.AccountingVendorCredit;
            VendorCredit vendorCredit = new VendorCredit();
            Converter.PopulateVendorCredit(accountingVendorCreditPackage, vendorCredit, _instance.AdapterContext);
            VendorCredit resultVendorCredit;
            if (_exporter.ExportVendorCredit(vendorCredit, out resultVendorCredit))
            {
                accountingVendorCreditPackage.ResultMessage =
                        String.Format("Vendor Credit exported: Credit Memo # {0} for vendor {1}.",
                                      vendorCredit.DocNumber,
                                      accountingVendorCreditPackage.AccountingVendor.Name);
                accountingVendorCredit.IsDuplicate = false;
            }
            else
            {
                accountingVendorCreditPackage.ResultMessage =
                        String.Format(
                            "Vendor Credit not exported: Credit Memo # {0} for vendor {1} - Credit already exists in QuickBooks Online.",
                            vendorCredit.DocNumber,
                            accountingVendorCreditPackage.AccountingVendor.Name);
                accountingVendorCredit.IsDuplicate = true;
            }
            // Stored whether the credit was new or a duplicate.
            accountingVendorCreditPackage.AccountingVendorCredit.ExternalAccountingID = resultVendorCredit.Id;
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", accountingVendorCreditPackage.ResultMessage);
        }

        /// <summary>
        /// Exports repair orders one by one in list order; an exception from any order ends the
        /// loop.
        /// </summary>
        [STAThread]
        public void ExportRepairOrders(List<AccountingRepairOrderPackage> roPackages)
        {
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Starting QuickBooksOnlineAdapter.ExportRepairOrders()");
            foreach (AccountingRepairOrderPackage accountingRepairOrderPackage in roPackages)
            {
                ExportRepairOrder(accountingRepairOrderPackage);
            }
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Finished QuickBooksOnlineAdapter.ExportRepairOrders()");
        }

        /// <summary>
        /// Exports the customer first. Unless the group formats customers by repair order number,
        /// it then exports a job nested under that customer. The order's ExternalAccountingID ends
        /// up as the Id of whichever QuickBooks record stands for the order.
        /// </summary>
        [STAThread]
        public void ExportRepairOrder(AccountingRepairOrderPackage roPackage)
        {
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Begin QuickBooksOnlineAdapter.ExportRepairOrder()");
            AccountingRepairOrder accountingRepairOrder = roPackage.AccountingRepairOrder;
            AccountingCustomer accountingCustomer = accountingRepairOrder.Customer;
            Customer customerRequest = new Customer();

            // First export the customer/owner, and storing its ID, so we can export it's child Job (Repair Order) next.
            if (roPackage.AccountingGroup.CustomerFormatType == AccountingGroupCustomerFormatType.RepairOrderNumber)
            {
                // In repair-order-number format the customer itself stands for the order, so its
                // resale number is the repair order ID; for example, RepairOrderID 1024 gives
                // ResaleNum "1024".
                string resaleNumber = accountingRepairOrder.RepairOrderID.ToString();
                customerRequest.ResaleNum = resaleNumber;
                Converter.PopulateOwnerCustomer(accountingCustomer, customerRequest);
            }
            else
            {
                // Owners carry their customer ID as the resale number. Insurance customers go
                // through their own converter, and no resale number is set here.
                if (!accountingCustomer.IsExternalInsurance)
                {
                    string resaleNumber = accountingCustomer.ID.ToString();
                    customerRequest.ResaleNum = resaleNumber;
                    Converter.PopulateOwnerCustomer(accountingCustomer, customerRequest);
                }
                else
                {
                    Converter.PopulateInsuranceCustomer(accountingCustomer, customerRequest);
                }
            }
            Customer exportedCustomer;
            // Passes the customer's stored ExternalAccountingID along with the request. Only a
            // non-null exported customer lets the rest run; on null, nothing is recorded and no
            // job is created.
            _exporter.ExportCustomer(customerRequest, accountingCustomer.ExternalAccountingID, out exportedCustomer);
            if (exportedCustomer != null)
            {
                accountingRepairOrder.Customer.ExternalAccountingID = exportedCustomer.DisplayName;

                if (roPackage.AccountingGroup.CustomerFormatType == AccountingGroupCustomerFormatType.RepairOrderNumber)
                {
                    // Here the exported customer is the order itself, so its Id becomes the
                    // order's ID and it is registered under the repair order number.
                    accountingRepairOrder.ExternalAccountingID = exportedCustomer.Id;
                    AdapterContext.AddJobCustomer(accountingRepairOrder.RepairOrderNumber, exportedCustomer);
                }
                else
                {
                    // Restore the insurance customers' corresponding Owner details
                    if(accountingCustomer.IsExternalInsurance)
                    {
                        Converter.PopulateOwnerCustomer(accountingCustomer, customerRequest);
                    }
                    // ...and create a child Job (Repair Order) within it
                    Customer customerJobRequest = customerRequest;
                    // customerJobRequest is the same Customer object as customerRequest, so the
                    // right side reads the parent's FullyQualifiedName before it is overwritten.
                    // For example, parent "Smith, John" and order "RO15" give "Smith, John:RO15",
                    // with the order number first passed through StringUtility.Truncate with 41.
                    customerJobRequest.FullyQualifiedName = String.Format("{0}:{1}",
                            customerRequest.FullyQualifiedName,
                            StringUtility.Truncate(accountingRepairOrder.RepairOrderNumber, 41));
                    // DisplayName takes the full order number, while FullyQualifiedName above uses
                    // the truncated one.
                    customerJobRequest.DisplayName = accountingRepairOrder.RepairOrderNumber;
                    customerJobRequest.ResaleNum = accountingRepairOrder.RepairOrderID.ToString();
                    customerJobRequest.Job = true;
                    customerJobRequest.JobSpecified = true;
                    customerJobRequest.JobInfo = new JobInfo()
                                                        {
                                                        Description = accountingRepairOrder.Description
                                                        };
                    // Level 1 with ParentRef set to the exported customer's Id nests the job one
                    // level under that customer. Each Specified flag is set beside its value, as
                    // the Intuit data classes expect for optional value fields.
                    customerJobRequest.Level = 1;
                    customerJobRequest.LevelSpecified = true;
                    customerJobRequest.ParentRef = new ReferenceType()
                                                        {
                                                        Value = exportedCustomer.Id
                                                        };
                    Customer exportedCustomerJob;
                    // Passes the order's stored ID. When a job comes back, its Id replaces the
                    // order's ExternalAccountingID and the job is registered under the repair
                    // order number.
                    _exporter.ExportCustomerJob(customerJobRequest, accountingRepairOrder.ExternalAccountingID, out exportedCustomerJob);
                    if (exportedCustomerJob != null)
                    {
                        accountingRepairOrder.ExternalAccountingID = exportedCustomerJob.Id;
                        AdapterContext.AddJobCustomer(accountingRepairOrder.RepairOrderNumber, exportedCustomerJob);
                    }
                }
            }
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "End QuickBooksOnlineAdapter.ExportRepairOrder()");
        }

        /// <summary>
        /// Exports invoices one by one in list order; an exception from any invoice ends the loop.
        /// </summary>
        [STAThread]
        public void ExportRepairOrderInvoices(List<AccountingRepairOrderInvoicePackage> roInvoicePackages)
        {
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Starting QuickBooksOnlineAdapter.ExportRepairOrderInvoices()");
            foreach (AccountingRepairOrderInvoicePackage roInvoicePackage in roInvoicePackages)
            {
                ExportRepairOrderInvoice(roInvoicePackage);
            }
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "End QuickBooksOnlineAdapter.ExportRepairOrderInvoices()");
        }

        [STAThread]
        public void ExportRepairOrderInvoice(AccountingRepairOrderInvoicePackage roInvoicePackage)
        {
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Starting QuickBooksOnlineAdapter.ExportRepairOrderInvoice()");

            if (roInvoicePackage.AccountingRepairOrderInvoice.Items.Sum(i => i.Amount) >= decimal.Zero)
            {
                //Export Invoice
                Invoice invoice = new Invoice();
                Converter.PopulatePositiveInvoice(roInvoicePackage, invoice, AdapterContext);

                // async is true when RecognitionNumber is null or 1 and false for any other value,
                // such as 2; it is passed to ExportInvoice unchanged.
                bool async = roInvoicePackage.AccountingRepairOrderInvoice.RecognitionNumber == null || roInvoicePackage.AccountingRepairOrderInvoice.RecognitionNumber == 1;
                Invoice exportedInvoice;
                if (_exporter.ExportInvoice(invoice, async, out exportedInvoice))
                {
                    roInvoicePackage.ResultMessage = String.Format("Repair Order Invoice {0} for RO# {1}" +
                        " exported and assigned QuickBooks Invoice ID {2}",
                        exportedInvoice.DocNumber, roInvoicePackage.AccountingRepairOrder.RepairOrderNumber, exportedInvoice.Id);
                }

                else
                {
                    // Only the duplicate path sets IsDuplicate; a successful export leaves the
                    // flag as it came in.
                    roInvoicePackage.AccountingRepairOrderInvoice.IsDuplicate = true;
                    roInvoicePackage.ResultMessage = String.Format("Repair Order Invoice {0} for RO# {1}" +
                        " was not exported. An invoice already existed for it with QuickBooks Invoice ID {2}.",
                        exportedInvoice.DocNumber, roInvoicePackage.AccountingRepairOrder.RepairOrderNumber, exportedInvoice.Id);
                }
                // Both outcomes copy back the returned Id and DocNumber, so the invoice's
                // InvoiceNumber follows the number on the QuickBooks document.
                roInvoicePackage.AccountingRepairOrderInvoice.ExternalAccountingID = exportedInvoice.Id;
                roInvoicePackage.AccountingRepairOrderInvoice.InvoiceNumber = exportedInvoice.DocNumber;
            }
            else
            {
                // Export negative Invoice as CreditMemo
                CreditMemo creditMemo = new CreditMemo();
                // The credit memo is filled by its own converter but reports back through the same
                // Id, DocNumber and IsDuplicate fields as the invoice path.
                Converter.PopulateNegativeInvoice(roInvoicePackage, creditMemo, AdapterContext);
                CreditMemo exportedCreditMemo;
                if (_exporter.ExportCreditMemo(creditMemo, out exportedCreditMemo))
                {
                    roInvoicePackage.ResultMessage = String.Format("Negative Invoice {0} for RO# {1}" +
                        " was exported as a Credit Memo and assigned QuickBooks Credit Memo ID {2}",
                        exportedCreditMemo.DocNumber, roInvoicePackage.AccountingRepairOrder.RepairOrderNumber, exportedCreditMemo.Id);
                }
                else
                {
                    roInvoicePackage.AccountingRepairOrderInvoice.IsDuplicate = true;
                    roInvoicePackage.ResultMessage = String.Format("Negative Invoice {0} for RO# {1}" +
                        " was not exported. A credit memo already existed for it with QuickBooks Credit Memo ID {2}",
                        exportedCreditMemo.DocNumber, roInvoicePackage.AccountingRepairOrder.RepairOrderNumber, exportedCreditMemo.Id);
                }
                // Like the invoice path, the returned credit memo's Id and DocNumber are stored
                // whether or not it was a duplicate.
                roInvoicePackage.AccountingRepairOrderInvoice.ExternalAccountingID = exportedCreditMemo.Id;
                roInvoicePackage.AccountingRepairOrderInvoice.InvoiceNumber = exportedCreditMemo.DocNumber;
            }
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "End QuickBooksOnlineAdapter.ExportRepairOrderInvoice()");
        }

        /// <summary>
        /// Reloads the payment method dictionary once per batch before any package is exported, so
        /// the batch uses the methods current at that moment instead of those loaded at Connect.
        /// </summary>
        [STAThread]
        public void ExportRepairOrderPayments(List<AccountingRepairOrderPaymentPackage> packages)
        {
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Starting QuickBooksOnlineAdapter.ExportRepairOrderPayments()");

            _instance.AdapterContext.PaymentMethodRefDictionary = _exporter.GetPaymentMethodRefDictionary();

            foreach (AccountingRepairOrderPaymentPackage package in packages)
            {
                ExportRepairOrderPayment(package);
            }

            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "End QuickBooksOnlineAdapter.ExportRepairOrderPayments()");
        }

        [STAThread]
        public void ExportRepairOrderPayment(AccountingRepairOrderPaymentPackage roPaymentPackage)
        {
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Starting QuickBooksOnlineAdapter.ExportRepairOrderPayment()");

            // A single payment exported outside a batch fetches the dictionary only when none has
            // been loaded yet.
            if (_instance.AdapterContext.PaymentMethodRefDictionary == null)
            {
                _instance.AdapterContext.PaymentMethodRefDictionary = _exporter.GetPaymentMethodRefDictionary();
            }

            AccountingRepairOrderPayment payment = roPaymentPackage.AccountingRepairOrderPayment;
            string repairOrderNumber = roPaymentPackage.AccountingRepairOrder.RepairOrderNumber;
            // Adjustments become journal entries and all other payments become Payments. Each path
            // records the returned Id and sets IsDuplicate only when the Exporter returns false.
            if (payment.IsAdjustment)
            {
                //Export adjustment as Journal Entries

                JournalEntry journalEntry = new JournalEntry();
                Converter.PopulatePaymentAdjustment(roPaymentPackage, journalEntry, AdapterContext);

                JournalEntry exportedJournalEntry;
                if (_exporter.ExportJournalEntry(journalEntry, out exportedJournalEntry))
                {
                    roPaymentPackage.ResultMessage = String.Format("Adjustment Journal Entry for RO# {0} was exported and assigned QuickBooks Journal ID {1}.",
                                    repairOrderNumber, exportedJournalEntry.Id);
                }
                else
                {
                    payment.IsDuplicate = true;
                    roPaymentPackage.ResultMessage = String.Format("Adjustment Journal Entry for RO# {0}" +
                        " was not exported. A journal entry already existed for it with Journal ID {1}",
                        repairOrderNumber, exportedJournalEntry.Id);
                }
                // Stored for both new and duplicate journal entries.
                payment.ExternalAccountingID = exportedJournalEntry.Id;
            }
            else
            {
                // Export payment
                Payment quickbookPayment = new Payment();
                Converter.PopulatePayment(roPaymentPackage, quickbookPayment, AdapterContext);
                Payment exportedQuickBookPayment;
                if (_exporter.ExportPayment(quickbookPayment, out exportedQuickBookPayment))
                {
                    roPaymentPackage.ResultMessage = String.Format("Repair Order Payment {0} for RO# {1}" +
                        " exported and assigned QuickBooks Payment ID {2}",
                        exportedQuickBookPayment.PaymentRefNum, repairOrderNumber, exportedQuickBookPayment.Id);
                }
                else
                {
                    payment.IsDuplicate = true;
                    roPaymentPackage.ResultMessage = String.Format("Repair Order Payment {0} for RO# {1} was not exported." +
                        " A payment already existed for it with Payment ID {2}",
                        exportedQuickBookPayment.PaymentRefNum, repairOrderNumber, exportedQuickBookPayment.Id);
                }
                // Stored for both new and duplicate payments.
                payment.ExternalAccountingID = exportedQuickBookPayment.Id;
            }
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "End QuickBooksOnlineAdapter.ExportRepairOrderPayment()");
        }

        /// <summary>
        /// Passes the ID straight to the Exporter with no conversion or caching; the result for an
        /// unknown ID is whatever GetCustomerName returns.
        /// </summary>
        [STAThread]
        public string LookupCustomerName(string externalAccountingID)
        {
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Begin QuickBooksOnlineAdapter.LookupCustomerName()");
            string customerName = _exporter.GetCustomerName(externalAccountingID);
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "End QuickBooksOnlineAdapter.LookupCustomerName()");
            return customerName;
        }

        #endregion IAccountingAdapter Members
    }
}
