/*
 * Pushes customers, customer jobs, vendors, invoices, credit memos, payments, journal entries,
 * bills and vendor credits into QuickBooks Online through the shared Connection, and reads active
 * classes, payment methods, items, accounts, tax codes and vendors back so callers can map names
 * to Ids. Most Export methods first look for the record by Id or external key, then by name or
 * DocNumber, and compare the candidates field by field. Only when nothing matches do they clear
 * the Id and create a new record. Name and DocNumber collisions reported as fault codes are
 * retried with a numeric suffix up to a fixed count, and then an accounting export exception is
 * thrown. Every create and delete goes through one XML serializer and processSingleResponse, which
 * turns a fault reply into the exception the retry loops inspect. Connection is dereferenced by
 * every method, so it must be set first.
 */
using Intuit.Ipp.Data;
using Intuit.Ipp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using FENSALIX.Framework;
using FENSALIX.Framework.Tracing;

namespace FENSALIX.Adapters.QuickBooksOnline
{
    /// <summary>
    /// Class Exporter
    /// </summary>
    public class Exporter
    {
        // QBO actually allows only 10 duplicate attempts, but we are using customer names & sales transaction name-to-invoice#'s as a workaround to the duplicate name problem in QBO
        // so we have to account for more than 10 numeric suffixing problems, a workaround to our workaround
        // Why QBO has a weird name duplicate restriction baffles me.
        private const int EXPORT_CUSTOMER_ATTEMPTS = 99;

        // same deal here, QBO has a weird vendor duplication name validation issue
        private const int EXPORT_VENDOR_ATTEMPTS = 25;

        // QBO has a weird DocNumber duplication name validation issue
        private const int EXPORT_DUPLICATE_DOCNUMBER_ATTEMPTS = 25;

        /// <summary>
        /// Exporter constructor
        /// </summary>
        public Exporter()
        {
        }

        /// <summary>
        /// Gets or sets the connection.
        /// </summary>
        /// <value>The connection.</value>
        internal ConnectionContext Connection { get; set; }

        /// <summary>
        /// Gets the class ref dictionary.
        /// </summary>
        /// <returns>Dictionary&lt;System.String, System.String&gt;.</returns>
        internal Dictionary<string, string> GetClassRefDictionary()
        {
            // The keys compare without regard to case, so "Shop" and "SHOP" share one entry. That
            // is why the duplicate branch below can fire even when QBO stores the two names with
            // different casing.
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Execute query to get classes from QB
            var classes = Connection.QueryMoreThan100Records<Class>("class", "where Active = true");

            // A repeated name does not throw. A warning is traced and the later Id overwrites the
            // earlier one, so if class "Parts" (Id 5) is read before "PARTS" (Id 9), the map ends
            // holding 9 under that key.
            foreach (var cls in classes)
            {
                if (result.ContainsKey(cls.Name))
                {
                    Tracer.RaiseWarningFormat("FENSALIX.Adapters.QuickBooksOnline", "QuickbooksOnline has multiple classes with same name \"{0}\". This will cause export conflict.", cls.Name);
                    result[cls.Name] = cls.Id;
                }
                else
                {
                    result.Add(cls.Name, cls.Id);
                }
            }

            // The map is always created, so when QBO has no active classes the caller gets an
            // empty map, never null.
            return result;
        }

        /// <summary>
        /// Gets the payment method ref dictionary.
        /// </summary>
        /// <returns>Dictionary&lt;System.String, System.String&gt;.</returns>
        internal Dictionary<string, string> GetPaymentMethodRefDictionary()
        {
            // This builds the same case-insensitive name-to-Id map as the class lookup, here from
            // active payment methods.
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Execute query to get payment methods from QB
            var paymentMethods = Connection.QueryMoreThan100Records<PaymentMethod>("paymentmethod", "where Active = true");

            foreach (var paymentMethod in paymentMethods)
            {
                // When a name repeats, it is warned about and the entry read last wins, exactly as
                // in the class map.
                if (result.ContainsKey(paymentMethod.Name))
                {
                    Tracer.RaiseWarningFormat("FENSALIX.Adapters.QuickBooksOnline", "QuickbooksOnline has multiple PaymentMethods with same name \"{0}\". This will cause export conflict.", paymentMethod.Name);
                    result[paymentMethod.Name] = paymentMethod.Id;
                }
                else
                {
                    result.Add(paymentMethod.Name, paymentMethod.Id);
                }
            }
            // The map is empty, not null, when no active payment method exists.
            return result;
        }

        /// <summary>
        /// Gets the item ref list.
        /// </summary>
        /// <returns>List&lt;Item&gt;.</returns>
        internal List<Item> GetItemRefList()
        {
            // Whole Item objects are kept rather than a name map, so callers see every field QBO
            // returned for each active item.
            var items = Connection.QueryMoreThan100Records<Item>("item", "where Active = true");
            return items.ToList();
        }

        /// <summary>
        /// Gets the account ref list.
        /// </summary>
        /// <returns>List&lt;Account&gt;.</returns>
        internal List<Account> GetAccountRefList()
        {
            // Whole Account objects are kept, as with items, restricted to active accounts.
            var accounts = Connection.QueryMoreThan100Records<Account>("account", "where Active = true");
            return accounts.ToList();
        }

        /// <summary>
        /// Gets the tax code ref dictionary.
        /// </summary>
        /// <returns>Dictionary&lt;System.String, System.String&gt;.</returns>
        internal Dictionary<string, string> GetTaxCodeRefDictionary()
        {
            // Tax codes also map case-insensitive names to Ids, but they are read with a single
            // Query call rather than QueryMoreThan100Records.
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Execute query to get TaxCodes from QB
            var taxCodes = Connection.Query<TaxCode>("select Id, Name from TaxCode where Active = true");

            foreach (var taxCode in taxCodes)
            {
                // A repeated tax code name is warned about, and the last one read overwrites the
                // earlier Id.
                if (result.ContainsKey(taxCode.Name))
                {
                    Tracer.RaiseWarningFormat("FENSALIX.Adapters.QuickBooksOnline", "QuickbooksOnline has multiple sales tax codes with the same name \"{0}\". This will cause export conflict.", taxCode.Name);
                    result[taxCode.Name] = taxCode.Id;
                }
                else
                {
                    result.Add(taxCode.Name, taxCode.Id);
                }
            }

            return result;
        }

        /// <summary>
        /// Exports the customer.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="externalAccountingID">The external accounting ID.</param>
        /// <param name="updatedCustomer">The updated customer.</param>
        /// <returns>System.Boolean.</returns>
        internal bool ExportCustomer(Customer customer, string externalAccountingID, out Customer updatedCustomer)
        {
            // ExportCustomer returns true only when a new customer was created. A false return
            // means an existing customer was found and handed back in updatedCustomer. The method
            // works in three stages: match the external key against DisplayName, search by name
            // prefix, and finally create the customer under the first free suffixed name.
            string customerName;
            List<Customer> customers;

            // first let's see if the external accounting id exists as a customer display name
            if (externalAccountingID.Exist())
            {
                // A single quote in the key is backslash-escaped before it enters the query text,
                // so a name such as O'Brien does not end the string literal early. Exactly one
                // active match is taken as the customer already exported.
                customers = Connection.Query<Customer>("select * from Customer where DisplayName = '{0}' and Active = true", externalAccountingID.Replace("'", @"\'"));
                if (customers.Count == 1)
                {
                    // The existing QBO customer is returned unchanged. Nothing is written back,
                    // and the caller's customer object is not modified on this path.
                    updatedCustomer = customers[0];
                    Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooksOnline", "Customer \"{0}\" already exists in QuickBooks Online, will not be exported again.", externalAccountingID);
                    return false;
                }
                else
                {
                    // match was not successful, so we'll go with the dealer approved name anyway while we iterate through names to create a successful unique customer name
                    customer.DisplayName = externalAccountingID;
                    // The key becomes the DisplayName, and FullyQualifiedName is set from it
                    // through StringUtility.Truncate with a limit of 41. The suffix loop below
                    // later changes DisplayName only, so FullyQualifiedName keeps the unsuffixed
                    // value.
                    customer.FullyQualifiedName = StringUtility.Truncate(customer.DisplayName, 41);
                }
            }

            // lets look for the name, the external accounting ID key doesn't exist and we are better safe than sorry to find out why later.
            customers = Connection.Query<Customer>("select * from Customer where DisplayName like '{0}%' and Active = true", customer.DisplayName.Replace("'", @"\'"));
            // The prefix query returns every active customer whose DisplayName starts with the
            // name, for example "Acme", "Acme 1" and "Acme Tools" for "Acme". The test below
            // decides which one, if any, is this customer. When both ResaleNum values are null the
            // equality holds, and the exact-name comparison then decides.
            foreach (var foundCustomer in customers)
            {
                // The first active customer whose ResaleNum matches wins, even if its name carries
                // a suffix. Without a ResaleNum the whole name has to match.
                if (foundCustomer.ResaleNum == customer.ResaleNum && (customer.ResaleNum.Exist() || string.Equals(foundCustomer.DisplayName, customer.DisplayName, StringComparison.CurrentCultureIgnoreCase)))
                {
                    updatedCustomer = foundCustomer;
                    Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooksOnline", "Customer \"{0}\" already exists in QuickBooks Online as '{1}', customer will not be exported again.", customer.DisplayName, updatedCustomer.DisplayName);
                    return false;
                }
            }

            // our last chance for export is to export as a different name
            customerName = customer.DisplayName;
            // The loop makes up to 98 passes. The first tries the current DisplayName, and later
            // passes try "Acme 1", "Acme 2" and so on. Each name is built from the saved base
            // name, so suffixes never stack up as "Acme 1 2".
            for (int iAttempt = 1; iAttempt < EXPORT_CUSTOMER_ATTEMPTS; iAttempt++)
            {
                // The exact-name check skips the create call for a name an active customer already
                // holds. A clash this query cannot see still surfaces as a fault from the create
                // call.
                customers = Connection.Query<Customer>("select * from Customer where DisplayName = '{0}' and Active = true", customer.DisplayName.Replace("'", @"\'"));
                if (customers.Count == 0)
                {
                    try
                    {
                        // createCustomer clears Id, SyncToken and MetaData and forces Active to
                        // true, so the request is always a new record. The customer object passed
                        // in is changed by this.
                        updatedCustomer = createCustomer(customer);
                        return true;
                    }
                    catch (Exception exception)
                    {
                        // Only fault code 6240 is swallowed, which lets the loop move on to the
                        // next suffix. Any other exception, from the service or the transport,
                        // propagates to the caller unchanged.
                        if (Connection.CheckFaultResponseHasErrorCode(exception, "6240"))
                        {
                            // this is expected and we will attempt to recover if possible within the configurable number of iterations to try before a name conflict "while" loop.
                        }
                        else
                        {
                            throw;
                        }
                    }
                }

                // For example, base "Acme" at iAttempt 3 gives "Acme 3". The suffix advances
                // whether the create was attempted or skipped because the name was already taken.
                customer.DisplayName = string.Format("{0} {1}", customerName, iAttempt);
            }

            // This point is reached only after every pass. The warning is traced and an exception
            // is thrown, so the caller sees a failed export rather than a false return that would
            // mean "already exists".
            string exceptionMessage = string.Format("Error exporting customer \"{0}\" to QuickBooks Online. Display name already exists as either a customer, job, employee, vendor, or other name and the system was unable to work-around this problem by adding a numeric suffix after several tries.", customer.DisplayName);
            FENSALIX.Framework.Tracing.Tracer.RaiseWarning("FENSALIX.Adapters.QuickBooksOnline", exceptionMessage);
            throw new FENSALIX.Framework.FENSALIXAccountingExportException(exceptionMessage);
        }

        /// <summary>
        /// Exports the customer job.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="externalAccountingID">The external accounting ID.</param>
        /// <param name="updatedCustomer">The updated customer.</param>
        /// <returns>System.Boolean.</returns>
        internal bool ExportCustomerJob(Customer customer, string externalAccountingID, out Customer updatedCustomer)
        {
            // ExportCustomerJob follows the same three stages as ExportCustomer. The differences
            // are that the external key is matched as a QBO Id, not a DisplayName, and that the
            // name search matches on ResaleNum alone.
            List<Customer> customers;
            // first let's see if the external accounting id exists
            if (externalAccountingID.Exist())
            {
                try
                {
                    // The key is quote-escaped and matched against Id among active customers. One
                    // match is treated as the job already exported.
                    customers = Connection.Query<Customer>("select * from Customer where Id = '{0}' and Active = true", externalAccountingID.Replace("'", @"\'"));
                    if (customers.Count == 1)
                    {
                        updatedCustomer = customers[0];
                        Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooksOnline", "Customer job \"{0}\" already exists in QuickBooks Online, will not be exported again.", customer.DisplayName);
                        return false;
                    }
                }
                catch (Exception exception)
                {
                    // Fault code 2030 from this query is the only error swallowed, so a key QBO
                    // cannot resolve falls through to the name search. Every other exception is
                    // rethrown.
                    if (Connection.CheckFaultResponseHasErrorCode(exception, "2030"))
                    {
                        // The query function fires a QBO soft failure if the key isn't there, but we need to check if it exists, so we wont shadow any other exceptions
                    }
                    else
                    {
                        throw;
                    }
                }
            }

            // lets look for the name, the external accounting ID key doesn't exist and we are better safe than sorry to find out why later.
            customers = Connection.Query<Customer>("select * from Customer where DisplayName like '{0}%' and Active = true", customer.DisplayName.Replace("'", @"\'"));
            foreach (var foundCustomer in customers)
            {
                // Only ResaleNum is compared here, so when both values are null, the first prefix
                // match counts as this job. For example, job "Smith" without a ResaleNum would be
                // paired with an existing "Smithers" that has none.
                if (foundCustomer.ResaleNum == customer.ResaleNum)
                {
                    updatedCustomer = foundCustomer;
                    Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooksOnline", "Customer job \"{0}\" already exists in QuickBooks Online as '{1}', customer job will not be exported again.", customer.DisplayName, updatedCustomer.DisplayName);
                    return false;
                }
            }

            // our last chance for export is to export as a different name
            string customerName = customer.DisplayName;
            // This uses the same 98-pass suffix loop as ExportCustomer. Creation goes through
            // createCustomer, and only fault 6240 is retried.
            for (int iAttempt = 1; iAttempt < EXPORT_CUSTOMER_ATTEMPTS; iAttempt++)
            {
                customers = Connection.Query<Customer>("select * from Customer where DisplayName = '{0}' and Active = true", customer.DisplayName.Replace("'", @"\'"));
                if (customers.Count == 0)
                {
                    try
                    {
                        updatedCustomer = createCustomer(customer);
                        return true;
                    }
                    catch (Exception exception)
                    {
                        if (Connection.CheckFaultResponseHasErrorCode(exception, "6240"))
                        {
                            // this is expected and we will attempt to recover if possible within the configurable number of iterations to try before a name conflict "while" loop.
                        }
                        else
                        {
                            throw;
                        }
                    }
                }

                customer.DisplayName = string.Format("{0} {1}", customerName, iAttempt);
            }

            // The message reports the DisplayName left by the last pass, and the exception makes
            // the failure visible to the caller.
            string exceptionMessage = string.Format("Error exporting customer job \"{0}\" to QuickBooks Online. Display name already exists as either a customer, job, employee, vendor, or other name and the system was unable to work-around this problem by adding a numeric suffix after several tries.", customer.DisplayName);
            FENSALIX.Framework.Tracing.Tracer.RaiseWarning("FENSALIX.Adapters.QuickBooksOnline", exceptionMessage);
            throw new FENSALIX.Framework.FENSALIXAccountingExportException(exceptionMessage);
        }

        /// <summary>
        /// Gets the name of the customer.
        /// </summary>
        /// <param name="externalAccountingID">The external accounting ID.</param>
        /// <returns>System.String.</returns>
        internal string GetCustomerName(string externalAccountingID)
        {
            // The key is escaped when given, and a null key is passed to Query as null. The method
            // returns the DisplayName of the first active customer whose name equals the key, or
            // null when none does.
            List<Customer> customers = Connection.Query<Customer>("select * from Customer where DisplayName = '{0}' and Active = true", externalAccountingID == null ? null : externalAccountingID.Replace("'", @"\'"));
            if (customers.Count > 0)
            {
                return customers[0].DisplayName;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Exports the invoice.
        /// </summary>
        /// <param name="invoice">The invoice.</param>
        /// <param name="isPrimaryRecognition">Whether all found non-matching invoices are deleted.</param>
        /// <param name="updatedInvoice">The updated invoice.</param>
        /// <returns>System.Boolean.</returns>
        internal bool ExportInvoice(Invoice invoice, bool isPrimaryRecognition, out Invoice updatedInvoice)
        {
            // The out value is set to null up front. A false return with null therefore means the
            // invoice was rejected, while a false return with a value means a matching invoice
            // already exists.
            updatedInvoice = null;

            // DocNumber is required because both searches and the suffix loop below are built on
            // it.
            if (string.IsNullOrEmpty(invoice.DocNumber))
            {
                Tracer.RaiseError("FENSALIX.Adapters.QuickBooksOnline", "Exporter.ExportInvoice, invoice must have DocNumber");
                return false;
            }

            // CustomerRef.Value is required because every invoice search is scoped to the
            // customer.
            if (invoice.CustomerRef == null || string.IsNullOrEmpty(invoice.CustomerRef.Value))
            {
                Tracer.RaiseError("FENSALIX.Adapters.QuickBooksOnline", "Exporter.ExportInvoice, invoice must have CustomerRef value");
                return false;
            }

            List<Invoice> invoices;

            // Check ID
            if (invoice.Id.Exist())
            {
                // The Id lookup also requires the same CustomerRef, so an Id that belongs to
                // another customer's invoice does not count as a match.
                invoices = Connection.Query<Invoice>(@"select * from Invoice where Id = '{0}' and CustomerRef = '{1}'", invoice.Id, invoice.CustomerRef.Value);
                if (invoices.Count > 0)
                {
                    updatedInvoice = invoices[0];
                    Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooksOnline", "Customer Invoice \"{0}\" already exists, invoice will not be exported.", updatedInvoice.DocNumber);
                    return false;
                }
            }

            // The exact DocNumber is searched first. Only when it finds nothing does the fallback
            // look for suffixed forms left by earlier retries, so "1001" can find "1001-1" and
            // "1001-2".
            invoices = Connection.Query<Invoice>(@"select * from Invoice where DocNumber = '{0}' and CustomerRef = '{1}'", invoice.DocNumber.Replace("'", @"\'"), invoice.CustomerRef.Value);
            if (invoices.Count == 0)
            {
                invoices = Connection.Query<Invoice>(@"select * from Invoice where DocNumber like '{0}-%' and CustomerRef = '{1}'", invoice.DocNumber.Replace("'", @"\'"), invoice.CustomerRef.Value);
            }

            if (invoices.Count > 0)
            {
                // The first candidate equal under compareSalesTransaction is returned as the
                // existing invoice, and nothing is created.
                foreach (var foundInvoice in invoices)
                {
                    if (compareSalesTransaction(invoice, foundInvoice))
                    {
                        Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooksOnline", "Customer Invoice \"{0}\" already exists, invoice will not be exported.", foundInvoice.DocNumber);
                        updatedInvoice = foundInvoice;
                        return false;
                    }
                }
                // Reaching this trace means at least one invoice under this customer shares the
                // number but differs in content.
                Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooksOnline", "Quickbooks Online contains invoice \"{0}\" under customer ID {1}, but doesn't match the invoice being exported. Existing invoice will be deleted and the new invoce will be exported.", invoice.DocNumber, invoice.CustomerRef.Value);
                foreach (var foundInvoice in invoices)
                {
                    // With isPrimaryRecognition set, every candidate is deleted, including
                    // suffixed ones. Otherwise only candidates whose DocNumber is exactly equal
                    // are deleted. For example, if only "1001-1" and "1001-2" were found, false
                    // deletes neither and true deletes both.
                    if (isPrimaryRecognition || invoice.DocNumber == foundInvoice.DocNumber)
                    {
                        deleteInvoice(foundInvoice);
                    }
                }
            }

            // The Id is cleared so the create request never carries an Id left over from the
            // caller or from the failed Id lookup.
            invoice.Id = null;

            string newDocNumber = invoice.DocNumber;
            // The loop makes 24 passes: the base DocNumber first, then "1001-1" through "1001-23".
            // Each suffix is built from the saved base number.
            for (int iAttempt = 1; iAttempt < EXPORT_DUPLICATE_DOCNUMBER_ATTEMPTS; iAttempt++)
            {
                try
                {
                    // createEntity serializes the invoice as it stands and returns the invoice QBO
                    // sends back, including its new Id.
                    updatedInvoice = createEntity<Invoice>(invoice, "invoice", "Exporter.ExportInvoice");
                    return true;
                }
                catch (Exception exception)
                {
                    // Fault code 6140 is the one collision this loop retries. Any other failure
                    // escapes immediately, leaving DocNumber at whatever suffix was last set.
                    if (Connection.CheckFaultResponseHasErrorCode(exception, "6140"))
                    {
                        // this is expected and we will attempt to recover if possible within the configurable number of iterations to try before a name conflict "while" loop.
                    }
                    else
                    {
                        throw;
                    }
                }

                // For example, base "1001" at iAttempt 2 gives "1001-2", which the next pass
                // tries.
                invoice.DocNumber = string.Format("{0}-{1}", newDocNumber, iAttempt);
            }

            // This point is reached after all 24 passes. The trace and the exception carry the
            // last DocNumber and the customer's display name from CustomerRef.name.
            string exceptionMessage = string.Format("Error exporting invoice \"{0}\" for customer job \"{1}\". DocNumber (Invoice Number) \"{0}\" has already been used in QuickBooks Online and the system was unable to work-around this problem by adding a numeric suffix after several tries.", invoice.DocNumber, invoice.CustomerRef.name);
            FENSALIX.Framework.Tracing.Tracer.RaiseWarning("FENSALIX.Adapters.QuickBooksOnline", exceptionMessage);
            throw new FENSALIX.Framework.FENSALIXAccountingExportException(exceptionMessage);
        }

        /// <summary>
        /// Exports the credit memo.
        /// </summary>
        /// <param name="creditMemo">The credit memo.</param>
        /// <param name="updatedCreditMemo">The updated credit memo.</param>
        /// <returns>System.Boolean.</returns>
        internal bool ExportCreditMemo(CreditMemo creditMemo, out CreditMemo updatedCreditMemo)
        {
            // Credit memos follow the invoice path, except that non-matching memos with the same
            // number are never deleted. They are left in place, and a new memo is created beside
            // them.
            updatedCreditMemo = null;

            if (string.IsNullOrEmpty(creditMemo.DocNumber))
            {
                Tracer.RaiseError("FENSALIX.Adapters.QuickBooksOnline", "Exporter.ExportCreditMemo, credit memo must have DocNumber");
                return false;
            }

            // CustomerRef.Value is required because both lookups are scoped to the customer.
            if (creditMemo.CustomerRef == null || string.IsNullOrEmpty(creditMemo.CustomerRef.Value))
            {
                Tracer.RaiseError("FENSALIX.Adapters.QuickBooksOnline", "Exporter.ExportCreditMemo, credit memo must have CustomerRef value");
                return false;
            }

            List<CreditMemo> creditMemos;

            // Check ID
            if (creditMemo.Id.Exist())
            {
                // The Id lookup is scoped to the same customer, as for invoices.
                creditMemos = Connection.Query<CreditMemo>(@"select * from CreditMemo where Id = '{0}' and CustomerRef = '{1}'", creditMemo.Id, creditMemo.CustomerRef.Value);
                if (creditMemos.Count > 0)
                {
                    updatedCreditMemo = creditMemos[0];
                    Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooksOnline", "Customer credit memo \"{0}\" already exists, will not be exported.", updatedCreditMemo.DocNumber);
                    return false;
                }
            }

            // The exact DocNumber is searched first, then suffixed "-n" forms only if the exact
            // search finds nothing.
            creditMemos = Connection.Query<CreditMemo>(@"select * from CreditMemo where DocNumber = '{0}' and CustomerRef = '{1}'", creditMemo.DocNumber.Replace("'", @"\'"), creditMemo.CustomerRef.Value);
            if (creditMemos.Count == 0)
            {
                creditMemos = Connection.Query<CreditMemo>(@"select * from CreditMemo where DocNumber like '{0}-%' and CustomerRef = '{1}'", creditMemo.DocNumber.Replace("'", @"\'"), creditMemo.CustomerRef.Value);
            }

            if (creditMemos.Count > 0)
            {
                foreach (var foundCreditMemo in creditMemos)
                {
                    // Equality here is compareSalesTransaction, which CreditMemo can use because
                    // it shares the SalesTransaction base type with Invoice.
                    if (compareSalesTransaction(creditMemo, foundCreditMemo))
                    {
                        Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooksOnline", "Customer credit memo \"{0}\" already exists, will not be exported.", foundCreditMemo.DocNumber);
                        updatedCreditMemo = foundCreditMemo;
                        return false;
                    }
                }
            }

            // The Id is cleared so the create request is a new record.
            creditMemo.Id = null;

            string newDocNumber = creditMemo.DocNumber;
            // The loop makes 24 passes. Only fault 6140 advances to the next "-n" suffix built
            // from the saved number.
            for (int iAttempt = 1; iAttempt < EXPORT_DUPLICATE_DOCNUMBER_ATTEMPTS; iAttempt++)
            {
                try
                {
                    updatedCreditMemo = createEntity<CreditMemo>(creditMemo, "creditmemo", "Exporter.ExportCreditMemo");
                    return true;
                }
                catch (Exception exception)
                {
                    if (Connection.CheckFaultResponseHasErrorCode(exception, "6140"))
                    {
                        // this is expected and we will attempt to recover if possible within the configurable number of iterations to try before a name conflict "while" loop.
                    }
                    else
                    {
                        throw;
                    }
                }

                creditMemo.DocNumber = string.Format("{0}-{1}", newDocNumber, iAttempt);
            }

            // The message calls the memo a negative sales invoice and reports the last DocNumber
            // set along with CustomerRef.name.
            string exceptionMessage = string.Format("Error exporting negative sales invoice \"{0}\" for customer job \"{1}\". DocNumber (Invoice Number) \"{0}\" has already been used in QuickBooks Online and the system was unable to work-around this problem by adding a numeric suffix after several tries.", creditMemo.DocNumber, creditMemo.CustomerRef.name);
            FENSALIX.Framework.Tracing.Tracer.RaiseWarning("FENSALIX.Adapters.QuickBooksOnline", exceptionMessage);
            throw new FENSALIX.Framework.FENSALIXAccountingExportException(exceptionMessage);
        }

        /// <summary>
        /// Exports the payment.
        /// </summary>
        /// <param name="payment">The payment.</param>
        /// <param name="updatedPayment">The updated payment.</param>
        /// <returns>System.Boolean.</returns>
        internal bool ExportPayment(Payment payment, out Payment updatedPayment)
        {
            // Payments have no DocNumber, so duplicates are found by content within the customer's
            // payments rather than by number.
            updatedPayment = null;

            if (payment.CustomerRef == null || string.IsNullOrEmpty(payment.CustomerRef.Value))
            {
                Tracer.RaiseError("FENSALIX.Adapters.QuickBooksOnline", "Exporter.ExportPayment, payment must have CustomerRef value");
                return false;
            }

            // The search is always scoped to the customer. When the payment has an Id, it narrows
            // to that Id; otherwise every payment of the customer is compared.
            string qboQuery = string.Format("select * from Payment where CustomerRef = '{0}'", payment.CustomerRef.Value);
            if (payment.Id.Exist())
            {
                qboQuery += string.Format(" and Id = '{0}'", payment.Id);
            }

            List<Payment> payments = Connection.Query<Payment>(qboQuery);

            // comparePayment requires the same amount, reference number, private note, customer
            // and date. The first payment that matches is returned.
            foreach (Payment foundPayment in payments)
            {
                if (comparePayment(payment, foundPayment))
                {
                    Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooksOnline", "Customer Payment \"{0}\" for Repair Order \"{1}\" already exists, payment not exported.", payment.PaymentRefNum, payment.CustomerRef.name);
                    updatedPayment = foundPayment;
                    return false;
                }
            }

            // No suffix loop follows. Any create failure, including a duplicate fault, propagates
            // to the caller.
            payment.Id = null;

            // A true return means QBO accepted the payment, and updatedPayment holds the record it
            // returned.
            updatedPayment = createEntity<Payment>(payment, "payment", "Exporter.ExportPayment");
            return true;
        }

        /// <summary>
        /// This method returns true when a new journal entry was created, and false when an equal
        /// one already exists under the same DocNumber or a suffixed form of it. Equal means
        /// compareJournalEntry holds. Name collisions on create are retried with "-n" suffixes up
        /// to the DocNumber attempt limit.
        /// </summary>
        internal bool ExportJournalEntry(JournalEntry paymentAdjustment, out JournalEntry updatedPaymentAdjustment)
        {
            // The exact DocNumber lookup is narrowed to the entry's own Id when one is set.
            string qboQuery = string.Format("select * from JournalEntry where DocNumber = '{0}'", paymentAdjustment.DocNumber);

            if (paymentAdjustment.Id.Exist())
            {
                qboQuery += string.Format(" and Id = '{0}'", paymentAdjustment.Id);
            }

            List<JournalEntry> foundJournalEntries = Connection.Query<JournalEntry>(qboQuery);

            if (foundJournalEntries.Count == 0)
            {
                // The fallback looks for suffixed numbers and keeps the same Id restriction. The
                // Id clause is appended as text, or left empty when there is no Id.
                foundJournalEntries = Connection.Query<JournalEntry>("select * from JournalEntry where DocNumber like '{0}-%' {1}", paymentAdjustment.DocNumber, paymentAdjustment.Id.Exist() ? " and Id = '" + paymentAdjustment.Id + "'" : string.Empty);
            }

            if (foundJournalEntries.Count > 0)
            {
                foreach (JournalEntry foundJournalEntry in foundJournalEntries)
                {
                    // A match needs the same date and line-by-line equality, including line Ids,
                    // amounts, posting types and refs.
                    if (compareJournalEntry(paymentAdjustment, foundJournalEntry))
                    {
                        updatedPaymentAdjustment = foundJournalEntry;
                        Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooksOnline", "Adjustment journal entry with QuickBooks ID {0} for RO# {1} already exists, adjustment not exported.", paymentAdjustment.Id, paymentAdjustment.DocNumber);
                        return false;
                    }
                }
            }

            // The Id is cleared so the create call cannot target the entry that was searched for.
            paymentAdjustment.Id = null;

            string newDocNumber = paymentAdjustment.DocNumber;
            // The loop makes 24 passes, the base DocNumber first and then "-1" to "-23" from the
            // saved number. Only fault 6140 is retried.
            for (int iAttempt = 1; iAttempt < EXPORT_DUPLICATE_DOCNUMBER_ATTEMPTS; iAttempt++)
            {
                try
                {
                    // The created entry is returned as QBO sent it back.
                    updatedPaymentAdjustment = createEntity<JournalEntry>(paymentAdjustment, "journalentry", "Exporter.ExportJournalEntry");
                    return true;
                }
                catch (Exception exception)
                {
                    if (Connection.CheckFaultResponseHasErrorCode(exception, "6140"))
                    {
                        // this is expected and we will attempt to recover if possible within the configurable number of iterations to try before a name conflict "while" loop.
                    }
                    else
                    {
                        throw;
                    }
                }

                paymentAdjustment.DocNumber = string.Format("{0}-{1}", newDocNumber, iAttempt);
            }

            // DocNumber now holds the last suffix tried, so the message names that suffix.
            string exceptionMessage = string.Format("Error exporting receipt adjustment \"{0}\". DocNumber (RO#) \"{0}\" has already been used in QuickBooks Online and the system was unable to work-around this problem by adding a numeric suffix after several tries.", paymentAdjustment.DocNumber);
            FENSALIX.Framework.Tracing.Tracer.RaiseWarning("FENSALIX.Adapters.QuickBooksOnline", exceptionMessage);
            throw new FENSALIX.Framework.FENSALIXAccountingExportException(exceptionMessage);
        }

        /// <summary>
        /// Gets all vendors from QBO.
        /// </summary>
        internal List<Vendor> ImportVendors()
        {
            // Returns every active vendor in QBO, with no filtering or mapping.
            return Connection.QueryMoreThan100Records<Vendor>("vendor", "where Active = true");
        }

        /// <summary>
        /// Exports the vendor.
        /// </summary>
        /// <param name="vendor">The vendor.</param>
        /// <param name="updatedVendor">The updated vendor.</param>
        /// <returns>System.Boolean.</returns>
        internal bool ExportVendor(Vendor vendor, out Vendor updatedVendor)
        {
            // ExportVendor returns true when a vendor was created and false when an existing one
            // was matched by Id, by Id among name-prefix results, or by AcctNum.
            string vendorName;
            List<Vendor> vendors;

            // first let's see if the vendor/supplier id exists
            if (vendor.Id.Exist())
            {
                // Any active vendor with this Id is accepted, whatever its current name.
                vendors = Connection.Query<Vendor>("select * from Vendor where Id = '{0}' and Active = true", vendor.Id);
                if (vendors.Count > 0)
                {
                    updatedVendor = vendors[0];
                    Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooksOnline", "Vendor \"{0}\" already exists in QuickBooks - No export required.", updatedVendor.DisplayName);
                    return false;
                }
            }

            // lets look for the name, the vendor/supplier ID key doesn't exist and we are better safe than sorry to find out why later.
            vendors = Connection.Query<Vendor>("select * from Vendor where DisplayName like '{0}%' and Active = true", vendor.DisplayName.Replace("'", @"\'"));
            // Name-prefix candidates are only examined when the vendor carries an Id or an
            // AcctNum. With neither, it goes straight to creation, and the loop below avoids exact
            // name clashes.
            if (vendors.Count > 0 && (vendor.Id.Exist() || vendor.AcctNum.Exist()))
            {
                foreach (var foundVendor in vendors)
                {
                    // first comparison is for if the vendor has been mapped, but name changed in QB
                    // second comparison would be for Communicated Mapping, allows two presence dealers to map the same vendor in QBO to their own vendorID from their DMS
                    if (string.Equals(foundVendor.Id, vendor.Id, StringComparison.CurrentCultureIgnoreCase) || (vendor.AcctNum.Exist() && string.Equals(foundVendor.AcctNum, vendor.AcctNum, StringComparison.CurrentCultureIgnoreCase)))
                    {
                        // On an AcctNum match the returned vendor's Id can differ from the one
                        // passed in, which is the re-mapping the trace reports.
                        updatedVendor = foundVendor;
                        Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooksOnline", "Vendor \"{0}\" is no longer mapped to Vendor ID {1} and has been re-mapped to Vendor ID {2}.", updatedVendor.DisplayName, vendor.Id, updatedVendor.Id);
                        return false;
                    }
                }
            }

            // our last chance for export is to export as a different name
            vendor.Id = null;
            // The Id was cleared just above so the create request carries no stale mapping.
            // Suffixes are built from this saved name.
            vendorName = vendor.DisplayName;
            // The loop makes up to 24 passes, each trying "Name", then "Name 1" and so on. A
            // create is attempted only when no active vendor holds the exact name.
            for (int iAttempt = 1; iAttempt < EXPORT_VENDOR_ATTEMPTS; iAttempt++)
            {
                vendors = Connection.Query<Vendor>("select * from Vendor where DisplayName = '{0}' and Active = true", vendor.DisplayName.Replace("'", @"\'"));
                if (vendors.Count == 0)
                {
                    try
                    {
                        updatedVendor = createEntity<Vendor>(vendor, "vendor", "Exporter.ExportVendor");
                        return true;
                    }
                    catch (Exception exception)
                    {
                        // Fault code 6240 is the only create error retried under the next suffix.
                        if (Connection.CheckFaultResponseHasErrorCode(exception, "6240"))
                        {
                            // this is expected and we will attempt to recover if possible within the configurable number of iterations to try before a name conflict "while" loop.
                        }
                        else
                        {
                            throw;
                        }
                    }
                }

                // For example, "Acme Supply" at iAttempt 2 becomes "Acme Supply 2".
                vendor.DisplayName = string.Format("{0} {1}", vendorName, iAttempt);
            }

            string exceptionMessage = string.Format("Error exporting vendor \"{0}\" to QuickBooks Online. Display name already exists as either a customer, job, employee, vendor, or other name and the system was unable to work-around this problem by adding a numeric suffix after several tries.", vendor.DisplayName);
            FENSALIX.Framework.Tracing.Tracer.RaiseWarning("FENSALIX.Adapters.QuickBooksOnline", exceptionMessage);
            throw new FENSALIX.Framework.FENSALIXAccountingExportException(exceptionMessage);
        }

        /// <summary>
        /// Exports the bill invoice.
        /// </summary>
        /// <param name="bill">The bill.</param>
        /// <param name="updatedBill">The updated bill.</param>
        /// <returns>System.Boolean.</returns>
        internal bool ExportVendorBill(Bill bill, out Bill updatedBill)
        {
            // Bills are matched by Id first and then by DocNumber. Unlike sales transactions, the
            // DocNumber search is not scoped to a vendor, so compareBill must check the vendor
            // itself.
            List<Bill> foundBills;

            // Check ID
            if (bill.Id.Exist())
            {
                // Any bill with this Id counts as already exported, and no vendor check is made.
                foundBills = Connection.Query<Bill>("select * from Bill where Id = '{0}'", bill.Id);
                if (foundBills.Count > 0)
                {
                    updatedBill = foundBills[0];
                    Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooksOnline", "Vendor Bill \"{0}\" for Vendor \"{1}\" already exists in QuickBooks - not exported again.", bill.DocNumber, bill.VendorRef.name);
                    return false;
                }
            }

            // When DocNumber is null or empty the search is skipped entirely, and the bill goes
            // straight to creation.
            if (bill.DocNumber.Exist())
            {
                foundBills = Connection.Query<Bill>("select * from Bill where DocNumber = '{0}'", bill.DocNumber.Replace("'", @"\'"));
                if (foundBills.Count == 0)
                {
                    foundBills = Connection.Query<Bill>("select * from Bill where DocNumber like '{0}-%'", bill.DocNumber.Replace("'", @"\'"));
                }

                if (foundBills.Count > 0)
                {
                    foreach (var foundBill in foundBills)
                    {
                        // compareBill checks only the date and the vendor. Two bills with the same
                        // number, date and vendor but different lines still match.
                        if (compareBill(bill, foundBill))
                        {
                            updatedBill = foundBill;
                            Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooksOnline", "Vendor Bill \"{0}\" for Vendor \"{1}\" already exists in QuickBooks Online - will not be exported again.", bill.DocNumber, bill.VendorRef.name);
                            return false;
                        }
                    }
                }
            }

            // The Id is cleared so the create request is a new bill.
            bill.Id = null;
            
            // If DocNumber is empty and a 6140 fault occurs, the suffix becomes "-1", because
            // string.Format renders a null base as empty.
            string newDocNumber = bill.DocNumber;
            for (int iAttempt = 1; iAttempt < EXPORT_DUPLICATE_DOCNUMBER_ATTEMPTS; iAttempt++)
            {
                try
                {
                    updatedBill = createEntity<Bill>(bill, "bill", "Exporter.ExportVendorBill");
                    return true;
                }
                catch (Exception exception)
                {
                    // Fault code 6140 is the one error that moves the loop to the next DocNumber
                    // suffix.
                    if (Connection.CheckFaultResponseHasErrorCode(exception, "6140"))
                    {
                        // this is expected and we will attempt to recover if possible within the configurable number of iterations to try before a name conflict "while" loop.
                    }
                    else
                    {
                        throw;
                    }
                }

                bill.DocNumber = string.Format("{0}-{1}", newDocNumber, iAttempt);
            }

            // The message names the last DocNumber set and the vendor from VendorRef.name.
            string exceptionMessage = string.Format("Error exporting vendor invoice \"{0}\" for vendor \"{1}\". DocNumber (Invoice Number) \"{0}\" has already been used in QuickBooks Online and the system was unable to work-around this problem by adding a numeric suffix after several tries.", bill.DocNumber, bill.VendorRef.name);
            FENSALIX.Framework.Tracing.Tracer.RaiseWarning("FENSALIX.Adapters.QuickBooksOnline", exceptionMessage);
            throw new FENSALIX.Framework.FENSALIXAccountingExportException(exceptionMessage);
        }

        /// <summary>
        /// Exports the bill credit.
        /// </summary>
        /// <param name="vendorCredit">The vendor credit.</param>
        /// <param name="updatedVendorCredit">The updated vendor credit.</param>
        /// <returns>System.Boolean.</returns>
        /// <exception cref="FENSALIX.Framework.FENSALIXAccountingExportException"></exception>
        internal bool ExportVendorCredit(VendorCredit vendorCredit, out VendorCredit updatedVendorCredit)
        {
            // Vendor credits mirror the bill path exactly: Id first, then the DocNumber across all
            // vendors, with compareVendorCredit deciding.
            List<VendorCredit> foundVendorCredits;

            // Check ID
            if (vendorCredit.Id.Exist())
            {
                foundVendorCredits = Connection.Query<VendorCredit>("select * from VendorCredit where Id = '{0}'", vendorCredit.Id);
                if (foundVendorCredits.Count > 0)
                {
                    updatedVendorCredit = foundVendorCredits[0];
                    Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooksOnline", "Vendor Credit \"{0}\" for Vendor \"{1}\" already exists in QuickBooks Online - not exported again.", vendorCredit.DocNumber, vendorCredit.VendorRef.name);
                    return false;
                }
            }

            if (vendorCredit.DocNumber.Exist())
            {
                foundVendorCredits = Connection.Query<VendorCredit>("select * from VendorCredit where DocNumber = '{0}'", vendorCredit.DocNumber.Replace("'", @"\'"));
                if (foundVendorCredits.Count == 0)
                {
                    foundVendorCredits = Connection.Query<VendorCredit>("select * from VendorCredit where DocNumber like '{0}-%'", vendorCredit.DocNumber.Replace("'", @"\'"));
                }

                if (foundVendorCredits.Count > 0)
                {
                    foreach (var foundVendorCredit in foundVendorCredits)
                    {
                        // Only date and vendor are compared, as for bills.
                        if (compareVendorCredit(vendorCredit, foundVendorCredit))
                        {
                            updatedVendorCredit = foundVendorCredit;
                            Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooksOnline", "Vendor Credit \"{0}\" for Vendor \"{1}\" already exists in QuickBooks Online - not exported again.", vendorCredit.DocNumber, vendorCredit.VendorRef.name);
                            return false;
                        }
                    }
                }
            }

            // The Id is cleared before the 24-pass create loop below.
            vendorCredit.Id = null;

            string newDocNumber = vendorCredit.DocNumber;
            for (int iAttempt = 1; iAttempt < EXPORT_DUPLICATE_DOCNUMBER_ATTEMPTS; iAttempt++)
            {
                try
                {
                    // A successful create returns true at once. Only a 6140 fault advances to the
                    // next suffix.
                    updatedVendorCredit = createEntity<VendorCredit>(vendorCredit, "vendorcredit", "Exporter.ExportVendorCredit");
                    return true;
                }
                catch (Exception exception)
                {
                    if (Connection.CheckFaultResponseHasErrorCode(exception, "6140"))
                    {
                        // this is expected and we will attempt to recover if possible within the configurable number of iterations to try before a name conflict "while" loop.
                    }
                    else
                    {
                        throw;
                    }
                }

                vendorCredit.DocNumber = string.Format("{0}-{1}", newDocNumber, iAttempt);
            }

            string exceptionMessage = string.Format("Error exporting vendor credit \"{0}\" for vendor \"{1}\". DocNumber (Vendor Credit Number) \"{0}\" has already been used in QuickBooks Online and the system was unable to work-around this problem by adding a numeric suffix after several tries.", vendorCredit.DocNumber, vendorCredit.VendorRef.name);
            FENSALIX.Framework.Tracing.Tracer.RaiseWarning("FENSALIX.Adapters.QuickBooksOnline", exceptionMessage);
            throw new FENSALIX.Framework.FENSALIXAccountingExportException(exceptionMessage);
        }

        /// <summary>
        /// Compares the bill.
        /// </summary>
        /// <param name="bill1">The bill1.</param>
        /// <param name="bill2">The bill2.</param>
        /// <returns>Boolean.</returns>
        private static bool compareBill(Bill bill1, Bill bill2)
        {
            // Two bills are equal when their TxnDate matches and their VendorRefs are either both
            // null or both present with the same Value. For example, bills dated the same day for
            // vendor "56" match even when their totals differ.
            if (bill1.TxnDate != bill2.TxnDate)
            {
                return false;
            }
            // A result of 1 from compareNull means exactly one bill has a VendorRef, which counts
            // as different.
            if (compareNull(bill1.VendorRef, bill2.VendorRef) == 1)
            {
                return false;
            }
            if (compareNull(bill1.VendorRef, bill2.VendorRef) == 2)
            {
                if (bill1.VendorRef.Value != bill2.VendorRef.Value)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares the vendor credit.
        /// </summary>
        /// <param name="vendorCredit1">The vendor credit1.</param>
        /// <param name="vendorCredit2">The vendor credit2.</param>
        /// <returns>Boolean.</returns>
        private static bool compareVendorCredit(VendorCredit vendorCredit1, VendorCredit vendorCredit2)
        {
            // Vendor credits use the same rule as bills: same TxnDate, and the same
            // VendorRef.Value or both refs null.
            if (vendorCredit1.TxnDate != vendorCredit2.TxnDate)
            {
                return false;
            }
            if (compareNull(vendorCredit1.VendorRef, vendorCredit2.VendorRef) == 1)
            {
                return false;
            }
            if (compareNull(vendorCredit1.VendorRef, vendorCredit2.VendorRef) == 2)
            {
                if (vendorCredit1.VendorRef.Value != vendorCredit2.VendorRef.Value)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares the journal entry.
        /// </summary>
        /// <param name="journal1">The journal1.</param>
        /// <param name="journal2">The journal2.</param>
        /// <returns>Boolean.</returns>
        private static bool compareJournalEntry(JournalEntry journal1, JournalEntry journal2)
        {
            // Journal entries are equal when the dates match and the line arrays are either both
            // null or equal position by position.
            if (journal1.TxnDate != journal2.TxnDate)
            {
                return false;
            }
            if (compareNull(journal1.Line, journal2.Line) == 1)
            {
                return false;
            }
            if (compareNull(journal1.Line, journal2.Line) == 2)
            {
                // The line counts must agree before the pairwise walk. Line i is compared only
                // with line i, so the same lines in another order count as different.
                if (journal1.Line.Length != journal2.Line.Length)
                {
                    return false;
                }
                for (int i = 0; i < journal1.Line.Length; i++)
                {
                    Line line1 = journal1.Line[i];
                    Line line2 = journal2.Line[i];
                    // Line Ids take part in the comparison, so a line with no Id only matches a
                    // line that also has no Id.
                    if (line1.Id != line2.Id)
                    {
                        return false;
                    }
                    if (line1.Description != line2.Description)
                    {
                        return false;
                    }
                    if (line1.Amount != line2.Amount)
                    {
                        return false;
                    }
                    if (line1.DetailType != line2.DetailType)
                    {
                        return false;
                    }
                    // The as-cast gives null for any other detail type. Two such lines pass this
                    // part of the check, while a pair in which only one side has a journal detail
                    // fails.
                    JournalEntryLineDetail detail1 = line1.AnyIntuitObject as JournalEntryLineDetail;
                    JournalEntryLineDetail detail2 = line2.AnyIntuitObject as JournalEntryLineDetail;
                    if (compareNull(detail1, detail2) == 1)
                    {
                        return false;
                    }
                    if (compareNull(detail1, detail2) == 2)
                    {
                        if (detail1.PostingType != detail2.PostingType)
                        {
                            return false;
                        }
                        if (compareNull(detail1.Entity, detail2.Entity) == 1)
                        {
                            return false;
                        }
                        if (compareNull(detail1.Entity, detail2.Entity) == 2)
                        {
                            // Entity type, the EntityRef value, AccountRef and ClassRef each
                            // follow the same rule: both absent, or both present and equal.
                            if (detail1.Entity.Type != detail2.Entity.Type)
                            {
                                return false;
                            }
                            if (compareNull(detail1.Entity.EntityRef, detail2.Entity.EntityRef) == 1)
                            {
                                return false;
                            }
                            if (compareNull(detail1.Entity.EntityRef, detail2.Entity.EntityRef) == 2)
                            {
                                if (detail1.Entity.EntityRef.Value != detail2.Entity.EntityRef.Value)
                                {
                                    return false;
                                }
                            }
                        }
                        if (compareNull(detail1.AccountRef, detail2.AccountRef) == 1)
                        {
                            return false;
                        }
                        if (compareNull(detail1.AccountRef, detail2.AccountRef) == 2)
                        {
                            if (detail1.AccountRef.Value != detail2.AccountRef.Value)
                            {
                                return false;
                            }
                        }
                        if (compareNull(detail1.ClassRef, detail2.ClassRef) == 1)
                        {
                            return false;
                        }
                        if (compareNull(detail1.ClassRef, detail2.ClassRef) == 2)
                        {
                            if (detail1.ClassRef.Value != detail2.ClassRef.Value)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Compares the payment.
        /// </summary>
        /// <param name="payment1">The payment1.</param>
        /// <param name="payment2">The payment2.</param>
        /// <returns>Boolean.</returns>
        private static bool comparePayment(Payment payment1, Payment payment2)
        {
            // Payments are equal when amount, reference number, private note, customer and date
            // all agree.
            if (payment1.TotalAmt != payment2.TotalAmt)
            {
                return false;
            }
            if (payment1.PaymentRefNum != payment2.PaymentRefNum)
            {
                return false;
            }
            if (payment1.PrivateNote != payment2.PrivateNote)
            {
                return false;
            }
            // Both payments have already been dereferenced above, so this call returns 2, and the
            // CustomerRef values are compared next.
            if (compareNull(payment1, payment2) == 1)
            {
                return false;
            }
            if (compareNull(payment1, payment2) == 2)
            {
                if (payment1.CustomerRef.Value != payment2.CustomerRef.Value)
                {
                    return false;
                }
            }
            if (payment1.TxnDate != payment2.TxnDate)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Compares the sales transaction.
        /// </summary>
        /// <param name="salesTransaction1">The sales transaction1.</param>
        /// <param name="salesTransaction2">The sales transaction2.</param>
        /// <returns>Boolean.</returns>
        private static bool compareSalesTransaction(SalesTransaction salesTransaction1, SalesTransaction salesTransaction2)
        {
            // The exclusive-or rejects the case where exactly one transaction has a CustomerRef.
            // When both have one, the values must match.
            if (salesTransaction1.CustomerRef == null ^ salesTransaction2.CustomerRef == null)
            {
                return false;
            }
            if (salesTransaction1.CustomerRef != null && salesTransaction2.CustomerRef != null && salesTransaction1.CustomerRef.Value != salesTransaction2.CustomerRef.Value)
            {
                return false;
            }
            if (salesTransaction1.TxnDate != salesTransaction2.TxnDate)
            {
                return false;
            }

            // The tax detail and its TxnTaxCodeRef follow the same rule: both absent, or both
            // present with equal values.
            if (salesTransaction1.TxnTaxDetail == null ^ salesTransaction2.TxnTaxDetail == null)
            {
                return false;
            }

            if (salesTransaction1.TxnTaxDetail != null && salesTransaction2.TxnTaxDetail != null)
            {
                if (salesTransaction1.TxnTaxDetail.TxnTaxCodeRef == null ^ salesTransaction2.TxnTaxDetail.TxnTaxCodeRef == null)
                {
                    return false;
                }

                if (salesTransaction1.TxnTaxDetail.TxnTaxCodeRef != null && salesTransaction2.TxnTaxDetail.TxnTaxCodeRef != null && salesTransaction1.TxnTaxDetail.TxnTaxCodeRef.Value != salesTransaction2.TxnTaxDetail.TxnTaxCodeRef.Value)
                {
                    return false;
                }
            }

            // The count covers every line, of any detail type, even though only sales item lines
            // are matched below.
            if (salesTransaction1.Line.Length != salesTransaction2.Line.Length)
            {
                return false;
            }

            decimal amountCheck = 0;

            foreach (Line line1 in salesTransaction1.Line.Where(x => x.AnyIntuitObject is SalesItemLineDetail))
            {
                bool itemFound = false;
                SalesItemLineDetail detail1 = line1.AnyIntuitObject as SalesItemLineDetail;
                // Candidates are limited to lines with the same Amount before the item and tax
                // code checks run.
                foreach (Line line2 in salesTransaction2.Line.Where(x => x.Amount == line1.Amount))
                {
                    SalesItemLineDetail detail2 = line2.AnyIntuitObject as SalesItemLineDetail;
                    if (detail1 == null ^ detail2 == null)
                    {
                        continue;
                    }
                    // Because ^ binds tighter than ||, this rejects a candidate when exactly one
                    // side has an ItemRef. detail1 is never null here, since the outer filter kept
                    // only sales item lines.
                    if (detail1 == null || detail1.ItemRef == null ^ detail2.ItemRef == null)
                    {
                        continue;
                    }
                    if (detail1.ItemRef != null && detail2.ItemRef != null && detail1.ItemRef.Value != detail2.ItemRef.Value)
                    {
                        continue;
                    }
                    if (detail1.TaxCodeRef == null ^ detail2.TaxCodeRef == null)
                    {
                        continue;
                    }
                    if (detail1.TaxCodeRef != null && detail2.TaxCodeRef != null && detail1.TaxCodeRef.Value != detail2.TaxCodeRef.Value)
                    {
                        continue;
                    }
                    // A line in the second transaction is not consumed by a match, so it can
                    // satisfy several equal lines of the first. The sum check below compares the
                    // totals.
                    itemFound = true;
                    break;
                }
                if (!itemFound)
                {
                    return false;
                }
                // This accumulates the amounts of the first transaction's matched sales item lines
                // for the total check.
                amountCheck += line1.Amount;
            }

            decimal amount2 = salesTransaction2.Line.Where(x => x.AnyIntuitObject is SalesItemLineDetail).Sum(line2 => line2.Amount);
            return amountCheck == amount2;
        }

        /// <summary>
        /// Compares the null.
        /// </summary>
        /// <param name="object1">The object1.</param>
        /// <param name="object2">The object2.</param>
        /// <returns>Int32.</returns>
        private static int compareNull(object object1, object object2)
        {
            // compareNull returns 0 when both values are null, 1 when exactly one is, and 2 when
            // both are present. Callers reject on 1 and compare the contents further only on 2.
            int result = 0;
            if (object1 != null && object2 != null)
            {
                result = 2;
            }
            else if (object1 != null)
            {
                result = 1;
            }
            else if (object2 != null)
            {
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// This one serializer is shared by every create and delete, and by response parsing in
        /// processSingleResponse.
        /// </summary>
        private readonly XmlObjectSerializer _ippSerializer = new XmlObjectSerializer();

        /// <summary>
        /// Creates the customer.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <returns>Customer.</returns>
        private global::Intuit.Ipp.Data.Customer createCustomer(global::Intuit.Ipp.Data.Customer customer)
        {
            // Id, SyncToken and MetaData belong to an existing record, so they are cleared and the
            // request can only create a new customer.
            customer.Id = null;
            customer.SyncToken = null;
            customer.MetaData = null;
            customer.Active = true;
            var inputText = _ippSerializer.Serialize(customer);
            // The raw XML reply is handed to processSingleResponse, which throws on a fault. That
            // exception is what the customer retry loops test for code 6240.
            var responseXml = Connection.Create("customer", inputText);

            return processSingleResponse<global::Intuit.Ipp.Data.Customer>("Exporter.createCustomer", responseXml);
        }

        /// <summary>
        /// Deletes the invoice.
        /// </summary>
        /// <param name="invoice">The invoice.</param>
        /// <returns>Invoice.</returns>
        private global::Intuit.Ipp.Data.Invoice deleteInvoice(global::Intuit.Ipp.Data.Invoice invoice)
        {
            // The invoice passed in is one read back from QBO, so the request carries the fields
            // the service returned for it.
            var inputText = _ippSerializer.Serialize(invoice);
            var responseXml = Connection.Delete("invoice", inputText);

            // A successful delete is expected to return an Invoice. A fault or an empty reply
            // throws, which aborts the export that called it.
            return processSingleResponse<global::Intuit.Ipp.Data.Invoice>("Exporter.deleteInvoice", responseXml);
        }

        /// <summary>
        /// This generic create serializes the entity as given, posts it under entityName and parses
        /// the reply. It does not clear Id, so callers do that first.
        /// </summary>
        private T createEntity<T>(T entity, string entityName, string methodName) where T : IntuitEntity
        {
            var inputText = _ippSerializer.Serialize(entity);
            var responseXml = Connection.Create(entityName, inputText);

            return processSingleResponse<T>(methodName, responseXml);
        }

        /// <summary>
        /// processSingleResponse turns a raw XML reply into one entity of type T. An unparsable or
        /// empty reply and a reply of the wrong type both throw the accounting export exception,
        /// and a QBO fault throws IntuitFaultResponseException.
        /// </summary>
        private T processSingleResponse<T>(string callerName, string responseXml) where T : IntuitEntity
        {
            var intuitResponse = _ippSerializer.Deserialize<IntuitResponse>(responseXml) as IntuitResponse;
            if (intuitResponse == null)
            {
                var exceptionMessage = string.Format("{0} returns empty IntuitResponse {1}",
                    callerName,
                    responseXml);
                Tracer.RaiseError("FENSALIX.Adapters.QuickBooksOnline", exceptionMessage);
                throw new FENSALIX.Framework.FENSALIXAccountingExportException(exceptionMessage);
            }

            // A fault is rethrown with the full response XML attached. The retry loops rely on
            // this exception to read the error code.
            var fault = intuitResponse.AnyIntuitObject as Fault;
            if (fault != null)
            {
                throw new IntuitFaultResponseException(fault, typeof(T), true, string.Format("Response xml: {0}\r\n", responseXml));
            }

            // The reply must hold the expected entity type. For example, a Vendor reply to an
            // invoice create gives null here and throws.
            var entity = intuitResponse.AnyIntuitObject as T;
            if (entity == null)
            {
                var exceptionMessage = string.Format("{0} returns empty {1} {2}",
                    callerName,
                    typeof(T),
                    responseXml);
                Tracer.RaiseError("FENSALIX.Adapters.QuickBooksOnline", exceptionMessage);
                throw new FENSALIX.Framework.FENSALIXAccountingExportException(exceptionMessage);
            }

            return entity;
        }
    }
}
