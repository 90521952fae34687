/*
 * Exports customers, jobs, invoices, credit memos, payments, adjustments, vendors, vendor bills
 * and vendor credits to QuickBooks through a ConnectionContext without creating duplicates. Each
 * Export method first looks for an existing record by its stored QuickBooks ID, then by a
 * secondary key such as name, account number, reference number or customer. It upserts only when
 * nothing matches. Each returns false when it tied to an existing record, true when it created
 * one, and throws when the upsert reports a failure status. Customer, job and vendor exports retry
 * with numbered names on a name conflict, and invoice and credit memo exports void mismatched
 * existing transactions before reissuing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Tracing;
using FENSALIX.Adapters.Accounting;

namespace FENSALIX.Adapters.QuickBooks
{
	/// <summary>
	/// Every member is static and works only on the connection and objects passed in, so callers
	/// own both; the methods change those objects in place (IDs, edit sequences, names).
	/// </summary>
	internal static class QuickBooksFacade
	{
		/// <summary>
		/// Upper bound for the retry counter in ExportCustomer; since the loop starts at 1 and uses
		/// &lt;, it allows 98 upsert attempts, the first with the unchanged name.
		/// </summary>
		private const int EXPORT_CUSTOMER_ATTEMPTS = 99;
		/// <summary>
		/// Same bound for ExportCustomerJob, giving 98 upsert attempts.
		/// </summary>
		private const int EXPORT_REPAIR_ORDER_ATTEMPTS = 99;
		
		/// <summary>
		/// Ties the customer to an existing QuickBooks customer or creates one. On a tie the
		/// customer's QuickBooksID and EditSequence are overwritten with the found record's values,
		/// so later updates point at that record and revision. Returns false on a tie and true on
		/// creation. Throws FENSALIXAccountingExportException on a failure status, or
		/// ApplicationException once the retries run out.
		/// </summary>
		public static bool ExportCustomer(ConnectionContext connection, QuickBooksCustomer customer, out QuickBooksCustomer updatedCustomer)
		{
			updatedCustomer = null;

			// A stored ID is queried as a FullName; only a single hit counts as a tie, and zero or
			// several hits fall through to the name search.
			if (customer.QuickBooksID != null)
			{
				var customerQuery = new CustomerQueryRequest { FullName = customer.QuickBooksID };
				var customerResponseList = connection.ExecuteQuery<QuickBooksCustomer, CustomerQueryRequest>(customerQuery);

				var customers = customerResponseList.List;
				if (customers.Count == 1)
				{
					// found the existing customer, no need to export
					updatedCustomer = customers[0];
					customer.QuickBooksID = updatedCustomer.Key.QuickBooksID;
					customer.Key.EditSequence = updatedCustomer.Key.EditSequence;
					// Reactivates the matched customer if it was inactive; a failure there is only
					// logged, so the tie still stands.
					ensureCustomerIsActive(connection, updatedCustomer);
					
					Tracer.RaiseInfo("FENSALIX.Adapters.QuickBooks", "Customer already existed in QuickBooks, customer not exported again.");
				}
				else
				{
					// The old ID value is moved into CustomerName so the name search below uses
					// it, and the ID is cleared so that search runs.
					customer.CustomerName = customer.QuickBooksID;
					customer.QuickBooksID = null;
				}
			}

			//Now ... Search by name, if one is found, then go ahead and tie to it.
			if (customer.QuickBooksID == null)
			{
				// StartsWithName is a prefix query, so the result can hold other customers; the
				// loop below narrows it and takes the first candidate that passes.
				var customerQuery = new CustomerQueryRequest { StartsWithName = customer.CustomerName };
				var customerResponseList = connection.ExecuteQuery<QuickBooksCustomer, CustomerQueryRequest>(customerQuery);
				var customers = customerResponseList.List;
				if (customers.Count > 0)
				{
					// Desktop compares the candidate's AccountNumber, Online its ResaleNumber,
					// against the customer's AccountNumber, and candidates with a ParentListID are
					// skipped. When the customer's account number is non-empty the number alone
					// decides. When it is null or empty, the candidate's number must equal it and
					// the names must match ignoring case, so "Smith" does not tie to "Smithson".
					foreach (var possibleCustomer in customers)
					{
						// When dealing with Classic
						if (!connection.IsOnlineEdition)
						{
							// Has to match on both name and account number to prevent false positive
							if (possibleCustomer.AccountNumber == customer.AccountNumber && string.IsNullOrEmpty(possibleCustomer.ParentListID) &&
								(!string.IsNullOrEmpty(customer.AccountNumber) || string.Equals(possibleCustomer.CustomerName, customer.CustomerName, StringComparison.CurrentCultureIgnoreCase)))
							{
								updatedCustomer = possibleCustomer;
								customer.QuickBooksID = updatedCustomer.Key.QuickBooksID;
								customer.Key.EditSequence = updatedCustomer.Key.EditSequence;
								ensureCustomerIsActive(connection, updatedCustomer);

								Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Customer {0} already exists in QuickBooks, not exported again.", customer.CustomerName);
								break;
							}
						}
						else
						{
							// Has to match on both name and account number to prevent false positive
							if (possibleCustomer.ResaleNumber == customer.AccountNumber && string.IsNullOrEmpty(possibleCustomer.ParentListID) &&
								(!string.IsNullOrEmpty(customer.AccountNumber) || string.Equals(possibleCustomer.CustomerName, customer.CustomerName, StringComparison.CurrentCultureIgnoreCase)))
							{
								updatedCustomer = possibleCustomer;
								customer.QuickBooksID = updatedCustomer.Key.QuickBooksID;
								customer.Key.EditSequence = updatedCustomer.Key.EditSequence;
								ensureCustomerIsActive(connection, updatedCustomer);

								Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Customer {0} already exists in QuickBooks Online, not exported again.", customer.CustomerName);
								break;
							}
						}
					}
				}
			}

			// Any tie made above ends here with false, and nothing is upserted.
			if (customer.QuickBooksID != null)
			{
				return false;
			}

			// Keeps the base name for the numbered retries and the log line, since CustomerName
			// changes inside the loop.
			var suggested = customer.CustomerName;
			// upsert using the given customer name
			for (var i = 1; i < EXPORT_CUSTOMER_ATTEMPTS; i++)
			{
				// Each pass upserts the current name. With "Smith", pass 1 tries "Smith"; on the
				// name-conflict status the name becomes "Smith 1" for pass 2, then "Smith 2", and
				// so on up to "Smith 97" on pass 98.
				var response = connection.Upsert(customer);
				if (response.StatusCode < 1000) // everything worked
				{
					updatedCustomer = response.Payload;
					Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Customer {0} exported to QuickBooks with customer name {1}.", suggested, updatedCustomer.CustomerName);
					return true;
				}
				if (response.StatusCode == 3100) // name conflict only, so try a suggested name
				{
					Tracer.RaiseVerboseFormat("FENSALIX.Adapters.QuickBooks", "Cannot insert a new customer with the name {0}, since a vendor, employee or other name already uses this name - trying a modified name...", customer.CustomerName);
					customer.CustomerName = suggested + " " + i;
					continue;
				}

				// Any status other than success or the name conflict stops the export at once
				// instead of retrying.
				var message = string.Format(Properties.Resources.CUSTOMER_EXPORT_ERROR_MESSAGE, customer.CustomerName, response.StatusCode, response.StatusSeverity, response.StatusMessage);
				Tracer.RaiseInfo("FENSALIX.Adapters.QuickBooks", message);
				throw new FENSALIXAccountingExportException(message);
			}

			// Reached only when every attempt hit a name conflict; CustomerName then holds the
			// last suffix assigned.
			var finalMessage = string.Format(Properties.Resources.CUSTOMER_EXPORT_NONUNIQUE_MESSAGE, customer.CustomerName);
			Tracer.RaiseWarning("FENSALIX.Adapters.QuickBooks", finalMessage);
			throw new ApplicationException(finalMessage);
		}

		/// <summary>
		/// Same flow as ExportCustomer for a job record passed as repairOrder. Here QuickBooksID is
		/// queried as a ListID, and a failed lookup clears it without copying it into the name.
		/// </summary>
		public static bool ExportCustomerJob(ConnectionContext connection, QuickBooksCustomer repairOrder, out QuickBooksCustomer updatedRepairOrder)
		{
			updatedRepairOrder = null;

			if (repairOrder.QuickBooksID != null)
			{
				var customerQuery = new CustomerQueryRequest {ListID = repairOrder.QuickBooksID};
				var customerResponseList = connection.ExecuteQuery<QuickBooksCustomer, CustomerQueryRequest>(customerQuery);
				
				var customers = customerResponseList.List;
				if (customers.Count == 1)
				{
					// found the existing repair order, no need to export
					updatedRepairOrder = customers[0];
					repairOrder.QuickBooksID = updatedRepairOrder.Key.QuickBooksID;
					repairOrder.Key.EditSequence = updatedRepairOrder.Key.EditSequence;
					ensureCustomerIsActive(connection, updatedRepairOrder);
					
					Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Repair Order {0} already existed in QuickBooks. Not Exported.", repairOrder.CustomerName);
				}
				else
				{
					repairOrder.QuickBooksID = null;
				}
			}

			//we were unable to find the repair order based off the ListID Try the FullName and Account Number
			if (repairOrder.QuickBooksID == null)
			{
				// The job name is prefixed with ":" before it is used as BaseName.
				var customerQuery = new CustomerQueryRequest { BaseName = ":" + repairOrder.CustomerName };
				var customerResponseList = connection.ExecuteQuery<QuickBooksCustomer, CustomerQueryRequest>(customerQuery);

				var customers = customerResponseList.List;
				if (customers.Count > 0)
				{
					// Unlike the customer search, candidates are compared only on AccountNumber
					// (desktop) or ResaleNumber (Online) against the job's AccountNumber. There is
					// no name or ParentListID test, and the first passing candidate wins.
					foreach (var possibleRepairOrder in customers)
					{
						//in classic
						if (!connection.IsOnlineEdition)
						{
							if (possibleRepairOrder.AccountNumber == repairOrder.AccountNumber)
							{
								updatedRepairOrder = possibleRepairOrder;
								repairOrder.QuickBooksID = updatedRepairOrder.Key.QuickBooksID;
								repairOrder.Key.EditSequence = updatedRepairOrder.Key.EditSequence;
								ensureCustomerIsActive(connection, updatedRepairOrder);

								Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Repair Order {0} already existed in QuickBooks. Had to locate by name and account number, rather than ListID.", repairOrder.CustomerName);
								break;
							}
						}
						//Online uses the account number
						else
						{
							if (possibleRepairOrder.ResaleNumber == repairOrder.AccountNumber)
							{
								updatedRepairOrder = possibleRepairOrder;
								repairOrder.QuickBooksID = updatedRepairOrder.Key.QuickBooksID;
								repairOrder.Key.EditSequence = updatedRepairOrder.Key.EditSequence;
								ensureCustomerIsActive(connection, updatedRepairOrder);

								Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Repair Order {0} already existed in QuickBooks. Had to locate by name and account number, rather than ListID.", repairOrder.CustomerName);
								break;
							}
						}
					}
				}
			}

			if (repairOrder.QuickBooksID != null)
			{
				return false;
			}

			// Base name for the numbered retries, as in ExportCustomer; the success log reports
			// both this name and the name that was accepted.
			var suggested = repairOrder.CustomerName;

			for (var i = 1; i < EXPORT_REPAIR_ORDER_ATTEMPTS; i++)
			{
				var response = connection.Upsert(repairOrder);
				if (response.StatusCode < 1000) // everything worked
				{
					// The payload is the record as returned by the upsert, so its CustomerName can
					// differ from the base name when a suffix was needed.
					updatedRepairOrder = response.Payload;
					Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Repair Order \"{0}\"  imported to QuickBooks with the job name \"{1}\" and assigned ListID {2}.", suggested, updatedRepairOrder.CustomerName, updatedRepairOrder.QuickBooksID);
					return true;
				}
				if (response.StatusCode == 3100) // name conflict only, so try a suggested name
				{
					Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Job name {0} already existed, trying another name...", repairOrder.CustomerName);
					repairOrder.CustomerName = suggested + " " + i;
					continue;
				}

				var message = string.Format(Properties.Resources.JOB_EXPORT_ERROR_MESSAGE, repairOrder.CustomerName, response.StatusCode, response.StatusSeverity, response.StatusMessage);
				Tracer.RaiseInfo("FENSALIX.Adapters.QuickBooks", message);
				throw new FENSALIXAccountingExportException(message);
			}

			var finalMessage = string.Format(Properties.Resources.JOB_EXPORT_NONUNIQUE_MESSAGE, repairOrder.CustomerName);
			Tracer.RaiseWarning("FENSALIX.Adapters.QuickBooks", finalMessage);
			throw new ApplicationException(finalMessage);
		}

		/// <summary>
		/// Ensures a single matching invoice for the customer. If the invoice found by the stored
		/// TxnID matches, that is a tie; if it differs, it is voided. Every invoice with the same
		/// CustomerListID is then checked: a match becomes the tie, and others are voided under the
		/// conditions below. Only when no match remains is the invoice upserted. A failure status
		/// throws FENSALIXAccountingExportException.
		/// </summary>
		public static bool ExportCustomerInvoice(ConnectionContext connection, QuickBooksCustomerInvoice invoice, out QuickBooksCustomerInvoice updatedInvoice)
		{
			updatedInvoice = null;

			if (invoice.QuickBooksID != null)
			{
				// Look for invoice with TxnID specified.
				var q = new InvoiceQueryRequest {TxnID = invoice.QuickBooksID};
				
				Tracer.RaiseVerboseFormat("FENSALIX.Adapters.QuickBooks", "Searching Quickbooks for Accounting Transaction [{0}] (Invoice)", invoice.QuickBooksID);
				var response = connection.ExecuteQuery<QuickBooksCustomerInvoice, InvoiceQueryRequest>(q);
				var l = response.List;
				// Only the first returned invoice is compared.
				if (l.Count > 0)
				{
					updatedInvoice = l[0];
					if (compareInvoices(invoice, updatedInvoice))
					{
						Tracer.RaiseInfo("FENSALIX.Adapters.QuickBooks", "Customer Invoice " + updatedInvoice.InvoiceNumber + " already exists, invoice not exported.");
						return false;
					}

					// Voids the found invoice by its key, so the invoice issued below replaces it.
					var qbVoid = new QuickBooksVoid { TxnVoidType = QuickBooksVoid.VoidType.Invoice, TxnID = updatedInvoice.Key.QuickBooksID };
					connection.ExecuteVoid(qbVoid);
					invoice.QuickBooksID = null;
					Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Customer Invoice {0} already exists in QuickBooks, but doesn't match invoice being exported. Existing invoice will be voided and re-issued.", updatedInvoice.InvoiceNumber);
				}
				// Reset whether or not the TxnID was found, so the customer-wide search always
				// follows when an ID was given.
				invoice.QuickBooksID = null;
				updatedInvoice = null;
			}

			// Always true here, because QuickBooksID was either empty on entry or cleared above.
			if (string.IsNullOrEmpty(invoice.QuickBooksID))
			{
				// Look for other invoices for customer jobs.
				var q = new InvoiceQueryRequest {CustomerListID = invoice.CustomerListID};
				
				Tracer.RaiseVerboseFormat("FENSALIX.Adapters.QuickBooks", "Searching Quickbooks for Customer Jobs [{0}] (Invoice)", invoice.CustomerListID);
				var response = connection.ExecuteQuery<QuickBooksCustomerInvoice, InvoiceQueryRequest>(q);
				var l = response.List;
				if (l.Count > 0)
				{
					// The loop runs to the end even after a match, so mismatched invoices are
					// still voided; if several match, the last one becomes the tie.
					foreach (var x in l)
					{
						if (compareInvoices(invoice, x))
						{
							updatedInvoice = x;
							continue;
						}
						// A mismatched invoice is voided only when its total, sales tax included,
						// is non-zero and the exported invoice has no RecognitionNumber, has
						// RecognitionNumber 1, or shares the InvoiceNumber. With RecognitionNumber
						// 2 and number 1001, an invoice 1000 totalling 50 is kept, while one
						// numbered 1001 totalling 50 is voided.
						if (invoiceTotal(x) != 0 && 
							(!invoice.RecognitionNumber.HasValue || invoice.RecognitionNumber.Value == 1 || invoice.InvoiceNumber == x.InvoiceNumber))
						{
							var qbVoid = new QuickBooksVoid { TxnVoidType = QuickBooksVoid.VoidType.Invoice, TxnID = x.Key.QuickBooksID };
							connection.ExecuteVoid(qbVoid);
							Tracer.RaiseInfo("FENSALIX.Adapters.QuickBooks", "Customer Invoice " + x.InvoiceNumber + " voided.");
						}
					}
					// The tie is reported only after the voids are done.
					if (updatedInvoice != null)
					{
						Tracer.RaiseInfo("FENSALIX.Adapters.QuickBooks", "Customer Invoice " + updatedInvoice.InvoiceNumber + " already exists in QuickBooks, invoice not exported.");
						return false;
					}
				}
			}

			// Reached only when no invoice matched; a failure status throws rather than returning.
			var response2 = connection.Upsert(invoice);
			if (response2.StatusCode < 1000) // everything worked
			{
				updatedInvoice = response2.Payload;
				Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Customer invoice {0} for customer \"{1}\" was imported to QuickBooks and assigned ListID {2}.", updatedInvoice.InvoiceNumber, updatedInvoice.CustomerKey, updatedInvoice.QuickBooksID);
				return true;
			}

			var message = string.Format(Properties.Resources.JOB_INVOICE_ERROR_MESSAGE, invoice.CustomerKey, response2.StatusCode, response2.StatusSeverity, response2.StatusMessage);
			Tracer.RaiseInfo("FENSALIX.Adapters.QuickBooks", message);
			throw new FENSALIXAccountingExportException(message);
		}

		/// <summary>
		/// Mirrors ExportCustomerInvoice for credit memos. It compares by TxnID and voids on a
		/// mismatch, then scans the customer's credit memos, voiding mismatched ones under the same
		/// rules keyed by ReferenceNumber. It upserts only when none matches.
		/// </summary>
		public static bool ExportCustomerCreditMemo(ConnectionContext connection, QuickBooksCreditMemo creditMemo, out QuickBooksCreditMemo updatedCreditMemo)
		{
			updatedCreditMemo = null;

			if (creditMemo.QuickBooksID != null)
			{
				// Look for credit memo with the specified TxnID.
				var q = new CreditMemoQueryRequest {TxnID = creditMemo.QuickBooksID};
				var l = connection.ExecuteQuery<QuickBooksCreditMemo, CreditMemoQueryRequest>(q).List;
				if (l.Count > 0)
				{
					updatedCreditMemo = l[0];
					if (compareCreditMemos(creditMemo, updatedCreditMemo))
					{
						Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Negative customer invoice with QuickBooks ID {0} for RO# {1} already exists, credit memo not exported.", creditMemo.QuickBooksID, creditMemo.ReferenceNumber);
						return false;
					}

					var qbVoid = new QuickBooksVoid { TxnVoidType = QuickBooksVoid.VoidType.CreditMemo, TxnID = updatedCreditMemo.QuickBooksID };
					connection.ExecuteVoid(qbVoid);
					Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Negative customer invoice with QuickBooks ID {0} for RO# {1} already exists, but doesn't match the one being exported. Existing negative invoice will be voided and re-issued.", creditMemo.QuickBooksID, creditMemo.ReferenceNumber);
				}
				// Reset whether or not the TxnID was found, so the customer-wide search always
				// follows.
				creditMemo.QuickBooksID = null;
				updatedCreditMemo = null;
			}

			if (string.IsNullOrEmpty(creditMemo.QuickBooksID))
			{
				// Look for other credit memos for customer jobs.
				var q = new CreditMemoQueryRequest {CustomerListID = creditMemo.CustomerListID};
				
				Tracer.RaiseVerboseFormat("FENSALIX.Adapters.QuickBooks", "Searching Quickbooks for Customer Jobs [{0}] (CreditMemo)", creditMemo.CustomerListID);
				var response = connection.ExecuteQuery<QuickBooksCreditMemo, CreditMemoQueryRequest>(q);
				var l = response.List;
				if (l.Count > 0)
				{
					foreach (var x in l)
					{
						if (compareCreditMemos(creditMemo, x))
						{
							updatedCreditMemo = x;
							continue;
						}
						// Voids a mismatched memo only if its line total is non-zero and the
						// exported memo has no RecognitionNumber, has 1, or shares the
						// ReferenceNumber; memos totalling zero are left alone.
						if (creditMemoTotal(x) != 0 &&
							(!creditMemo.RecognitionNumber.HasValue || creditMemo.RecognitionNumber.Value == 1 || creditMemo.ReferenceNumber == x.ReferenceNumber))
						{
							var qbVoid = new QuickBooksVoid { TxnVoidType = QuickBooksVoid.VoidType.CreditMemo, TxnID = x.Key.QuickBooksID };
							connection.ExecuteVoid(qbVoid);
							Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Negative Customer Invoice {0} voided.", x.ReferenceNumber);
						}
					}
					if (updatedCreditMemo != null)
					{
						Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Negative Customer Invoice {0} already exists in QuickBooks, credit memo not exported.", updatedCreditMemo.ReferenceNumber);
						return false;
					}
				}
			}

			var response2 = connection.Upsert(creditMemo);
			if (response2.StatusCode < 1000) // everything worked
			{
				updatedCreditMemo = response2.Payload;
				Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Negative customer invoice for RO# {0} was exported to QuickBooks and assigned TxnID {1}.", updatedCreditMemo.ReferenceNumber, updatedCreditMemo.QuickBooksID);
				return true;
			}

			// The error text comes from the invoice message resource, with the reference number in
			// the first slot.
			var message = string.Format(Properties.Resources.JOB_INVOICE_ERROR_MESSAGE, creditMemo.ReferenceNumber, response2.StatusCode, response2.StatusSeverity, response2.StatusMessage);
			Tracer.RaiseInfo("FENSALIX.Adapters.QuickBooks", message);
			throw new FENSALIXAccountingExportException(message);
		}

		/// <summary>
		/// Ties a payment to an existing one or creates it. A hit on the stored TxnID returns false
		/// with the found payment. Otherwise the customer's payments are scanned, and an upsert
		/// follows only when none matches; a failure status throws
		/// FENSALIXAccountingExportException.
		/// </summary>
		public static bool ExportCustomerPayment(ConnectionContext connection, QuickBooksCustomerPayment payment, out QuickBooksCustomerPayment updatedPayment)
		{
			if (payment.QuickBooksID != null)
			{
				var q = new ReceivePaymentQueryRequest {TxnID = payment.QuickBooksID};
				var l = connection.ExecuteQuery<QuickBooksCustomerPayment, ReceivePaymentQueryRequest>(q).List;
				if (l.Count > 0)
				{
					updatedPayment = l[0];
					Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Customer Payment {0} already exists, payment not exported.", payment.ReferenceNumber);
					payment.Key.QuickBooksID = null; //fail the tie and reimport
					return false;
				}
				payment.QuickBooksID = null;
			}

			if (string.IsNullOrEmpty(payment.QuickBooksID))
			{
				var q = new ReceivePaymentQueryRequest { CustomerListID = payment.CustomerListID };
				var response = connection.ExecuteQuery<QuickBooksCustomerPayment, ReceivePaymentQueryRequest>(q);
				var l = response.List;
				// An empty list just skips the loop. A candidate must equal Amount and
				// TransactionDate exactly, while ReferenceNumber and Memo are compared only when
				// the payment has them. A payment with neither therefore ties to the first
				// same-amount, same-date payment of that customer.
				foreach (var x in l)
				{
					if (payment.Amount == x.Amount && payment.TransactionDate == x.TransactionDate && 
						(string.IsNullOrEmpty(payment.ReferenceNumber) || payment.ReferenceNumber == x.ReferenceNumber) &&
						(string.IsNullOrEmpty(payment.Memo) || payment.Memo == x.Memo))
					{
						updatedPayment = x;
						Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Customer Payment {0} for Repair Order {1} already exists, payment not exported.", payment.ReferenceNumber, payment.CustomerKey);
						return false;
					}
				}
			}

			var response2 = connection.Upsert(payment);
			if (response2.StatusCode < 1000) // everything worked
			{
				updatedPayment = response2.Payload;
				Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Customer payment {0} for Repair Order {1} was exported to QuickBooks and assigned ListID {2}.", updatedPayment.ReferenceNumber, updatedPayment.CustomerKey, updatedPayment.QuickBooksID);
				return true;
			}

			var message = string.Format(Properties.Resources.JOB_RECEIPT_ERROR_MESSAGE, payment.CustomerKey, payment.ReferenceNumber, response2.StatusCode, response2.StatusSeverity, response2.StatusMessage);
			Tracer.RaiseInfo("FENSALIX.Adapters.QuickBooks", message);
			throw new FENSALIXAccountingExportException(message);
		}

		/// <summary>
		/// Adjustments are looked up only by stored TxnID. With no ID, or an ID that finds nothing,
		/// they are upserted directly with no secondary search, and a failure status throws
		/// FENSALIXAccountingExportException.
		/// </summary>
		public static bool ExportCustomerAdjustment(ConnectionContext connection, QuickBooksCustomerAdjustment adjustment, out QuickBooksCustomerAdjustment updatedAdjustment)
		{
			if (adjustment.QuickBooksID != null)
			{
				var q = new ReceiveAdjustmentQueryRequest { TxnID = adjustment.QuickBooksID };
				var l = connection.ExecuteQuery<QuickBooksCustomerAdjustment, ReceiveAdjustmentQueryRequest>(q).List;
				if (l.Count > 0)
				{
					updatedAdjustment = l[0];
					Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Adjustment journal entry with QuickBooks ID {0} for RO# {1} already exists, adjustment not exported.", adjustment.QuickBooksID, adjustment.ReferenceNumber);
					adjustment.Key.QuickBooksID = null; // fall the tie and reimport
					return false;
				}
				adjustment.QuickBooksID = null;
			}

			var response = connection.Upsert(adjustment);
			if (response.StatusCode < 1000) // everything worked
			{
				updatedAdjustment = response.Payload;
				Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Customer adjustment for RO# {0} was exported to QuickBooks and assigned TxnID {1}.", updatedAdjustment.ReferenceNumber, updatedAdjustment.QuickBooksID);
				return true;
			}

			var message = string.Format(Properties.Resources.JOB_ADJUSTMENT_ERROR_MESSAGE, adjustment.ReferenceNumber, response.StatusCode, response.StatusSeverity, response.StatusMessage);
			Tracer.RaiseInfo("FENSALIX.Adapters.QuickBooks", message);
			throw new FENSALIXAccountingExportException(message);
		}

		/// <summary>
		/// Ties a vendor by ListID, then by exact Name, and creates it only when neither finds
		/// anything. Both ties return false. Creation returns true after up to 24 attempts with
		/// numbered names on the name-conflict status, and running out throws ApplicationException.
		/// </summary>
		public static bool ExportVendor(ConnectionContext connection, QuickBooksVendor vendor, out QuickBooksVendor updatedVendor)
		{
			if (vendor.QuickBooksID != null)
			{
				var q = new VendorQueryRequest {ListID = vendor.QuickBooksID};
				var response = connection.ExecuteQuery<QuickBooksVendor, VendorQueryRequest>(q);
				var l = response.List;
				// Only a single hit counts; zero or several fall through to the name lookup, which
				// also runs when there is no stored ID.
				if (l.Count == 1)
				{
					updatedVendor = l[0];
					Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Vendor \"{0}\" already existed in QuickBooks - no export required.", updatedVendor.Name);
					return false;
				}
			}
			var q2 = new VendorQueryRequest {Name = vendor.Name};
			var response2 = connection.ExecuteQuery<QuickBooksVendor, VendorQueryRequest>(q2);
			var l2 = response2.List;
			if (l2.Count > 0)
			{
				// The first name match is taken and returned through the out value; the vendor
				// object passed in keeps its own QuickBooksID.
				updatedVendor = l2[0];
				Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Vendor \"{0}\" is no longer mapped to ListID {1} and has been re-mapped to ListID {2}.", updatedVendor.Name, vendor.QuickBooksID, updatedVendor.QuickBooksID);
				return false;
			}

			// Cleared before the upsert; at this point neither lookup found a record.
			vendor.QuickBooksID = null;

			var suggested = vendor.Name;
			// Counter 1 to 24 gives 24 attempts, and names run "Acme", "Acme 1", and so on up to
			// "Acme 23".
			for (var i = 1; i < 25; i++)
			{
				var response3 = connection.Upsert(vendor);
				if (response3.StatusCode < 1000) // everything worked
				{
					updatedVendor = response3.Payload;
					Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Vendor \"{0}\" already existed in QuickBooks, but had to be matched by name.", updatedVendor.Name);
					return true;
				}
				if (response3.StatusCode == 3100) // name conflict only, so try a suggested name
				{
					Tracer.RaiseInfo("FENSALIX.Adapters.QuickBooks", "Vendor name " + vendor.Name + " already existed, trying another name...");
					vendor.Name = suggested + " " + i;
					continue;
				}

				var message = string.Format(Properties.Resources.VENDOR_EXPORT_ERROR_MESSAGE, vendor.Name, response3.StatusCode, response3.StatusSeverity, response3.StatusMessage);
				Tracer.RaiseInfo("FENSALIX.Adapters.QuickBooks", message);
				throw new FENSALIXAccountingExportException(message);
			}

			var finalMessage = string.Format(Properties.Resources.VENDOR_EXPORT_NONUNIQUE_MESSAGE, vendor.Name);
			Tracer.RaiseWarning("FENSALIX.Adapters.QuickBooks", finalMessage);
			throw new ApplicationException(finalMessage);
		}

		/// <summary>
		/// Ties a bill by stored TxnID, then by RefNumber with the same VendorListID and
		/// TransactionDate, and otherwise upserts it. Ties return false, creation returns true, and
		/// a failure status throws FENSALIXAccountingExportException.
		/// </summary>
		public static bool ExportVendorBill(ConnectionContext connection, QuickBooksVendorBill bill, out QuickBooksVendorBill updatedBill)
		{
			// One request object is reused. When the TxnID lookup fails, its TxnID is cleared before
			// RefNumber is added below.
			var q = new BillQueryRequest();

			if (bill.QuickBooksID != null)
			{
				q.TxnID = bill.QuickBooksID;
				var response = connection.ExecuteQuery<QuickBooksVendorBill, BillQueryRequest>(q);
				var l = response.List;
				// Any hit counts as a tie here, even several, whereas ExportVendorCredit requires
				// exactly one.
				if (l.Count > 0)
				{
					updatedBill = l[0];
					Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Vendor Bill {0} for Vendor {1} already exists in QuickBooks - not exported again.", bill.ReferenceNumber, bill.VendorKey);
					return false;
				}
				bill.QuickBooksID = null;
				q.TxnID = null;
			}

			// Candidates with the same reference but a different vendor or date are ignored, so
			// bill 501 from two vendors stays as two separate bills.
			q.RefNumber = bill.ReferenceNumber;
			var response1 = connection.ExecuteQuery<QuickBooksVendorBill, BillQueryRequest>(q);
			var l1 = response1.List;
			if (l1.Count > 0)
			{
				foreach (var x in l1)
				{
					if (x.VendorListID == bill.VendorListID && x.TransactionDate == bill.TransactionDate)
					{
						updatedBill = x;
						Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Vendor Bill {0} for Vendor {1} already exists in QuickBooks - not exported again.", bill.ReferenceNumber, bill.VendorKey);
						return false;
					}
				}
			}

			var response2 = connection.Upsert(bill);
			if (response2.StatusCode < 1000) // everything worked
			{
				updatedBill = response2.Payload;
				Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Vendor bill {0} for vendor \"{1}\" was imported to QuickBooks and assigned TxnID {2}.", updatedBill.ReferenceNumber, updatedBill.VendorKey, updatedBill.QuickBooksID);
				return true;
			}

			var message = string.Format(Properties.Resources.VENDOR_BILL_ERROR_MESSAGE, bill.ReferenceNumber, bill.VendorKey, response2.StatusCode, response2.StatusSeverity, response2.StatusMessage);
			Tracer.RaiseInfo("FENSALIX.Adapters.QuickBooks", message);
			throw new FENSALIXAccountingExportException(message);
		}

		/// <summary>
		/// Same flow as ExportVendorBill for vendor credits: matched by stored TxnID, then by
		/// RefNumber with the same vendor and date.
		/// </summary>
		public static bool ExportVendorCredit(ConnectionContext connection, QuickBooksVendorCredit credit, out QuickBooksVendorCredit updatedCredit)
		{
			// The request is reused the same way as for bills. TxnID is cleared before RefNumber is
			// added.
			var q = new VendorCreditQueryRequest();

			if (credit.QuickBooksID != null)
			{
				q.TxnID = credit.QuickBooksID;
				var response = connection.ExecuteQuery<QuickBooksVendorCredit, VendorCreditQueryRequest>(q);
				var l = response.List;
				// Only exactly one hit counts; otherwise the ID is cleared and the reference
				// search runs.
				if (l.Count == 1)
				{
					updatedCredit = l[0];
					Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Vendor Credit {0} for Vendor {1} already exists in QuickBooks - not exported again.", credit.ReferenceNumber, credit.VendorKey);
					return false;
				}
				credit.QuickBooksID = null;
				q.TxnID = null;
			}

			q.RefNumber = credit.ReferenceNumber;
			var response1 = connection.ExecuteQuery<QuickBooksVendorCredit, VendorCreditQueryRequest>(q);
			var l1 = response1.List;
			if (l1.Count > 0)
			{
				foreach (var x in l1)
				{
					if (x.VendorListID == credit.VendorListID && x.TransactionDate == credit.TransactionDate)
					{
						updatedCredit = x;
						Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Vendor Credit {0} for Vendor {1} already exists in QuickBooks - not exported again.", credit.ReferenceNumber, credit.VendorKey);
						return false;
					}
				}
			}

			var response2 = connection.Upsert(credit);
			if (response2.StatusCode < 1000) // everything worked
			{
				updatedCredit = response2.Payload;
				Tracer.RaiseInfoFormat("FENSALIX.Adapters.QuickBooks", "Vendor credit {0} for vendor \"{1}\" was imported to QuickBooks and assigned TxnID {2}.", updatedCredit.ReferenceNumber, updatedCredit.VendorKey, updatedCredit.QuickBooksID);
				return true;
			}

			var message = string.Format(Properties.Resources.VENDOR_CREDIT_ERROR_MESSAGE, credit.ReferenceNumber, credit.VendorKey, response2.StatusCode, response2.StatusSeverity, response2.StatusMessage);
			Tracer.RaiseInfo("FENSALIX.Adapters.QuickBooks", message);
			throw new FENSALIXAccountingExportException(message);
		}

		/// <summary>
		/// Looks up a customer by ListID and returns its name, or null unless exactly one record
		/// comes back.
		/// </summary>
		public static string GetCustomerName(ConnectionContext connection, string listID)
		{
			var q = new CustomerQueryRequest {ListID = listID};
			var response = connection.ExecuteQuery<QuickBooksCustomer, CustomerQueryRequest>(q);
			if (response.List.Count == 1)
			{
				return response.List[0].CustomerName;
			}
			return null;
		}

		/// <summary>
		/// Passes the request straight to the connection and returns its response.
		/// </summary>
		public static ResponseList<TResponse> ExecuteQuery<TResponse, TRequest>(ConnectionContext connection, TRequest request)
			where TResponse : QuickBooksEntityBase, new()
			where TRequest : RequestBase
		{
			return connection.ExecuteQuery<TResponse, TRequest>(request);
		}

		/// <summary>
		/// Same pass-through for upserts; the caller must check the status code itself.
		/// </summary>
		public static Response<T> Upsert<T>(ConnectionContext connection, T qbDomainObject) where T : QuickBooksEntityBase, new()
		{
			return connection.Upsert(qbDomainObject);
		}

		/// <summary>
		/// Called after every customer or job tie. It sets IsActive on the passed object before
		/// upserting, so the flag stays true on that object even when the upsert fails, and the
		/// failure is only logged as an error.
		/// </summary>
		private static void ensureCustomerIsActive(ConnectionContext connection, QuickBooksCustomer quickBooksCustomer)
		{
			if (!quickBooksCustomer.IsActive)
			{
				quickBooksCustomer.IsActive = true;
				var response = connection.Upsert(quickBooksCustomer);
				if (response.StatusCode >= 1000)
				{
					var message = string.Format(Properties.Resources.CUSTOMER_EXPORT_ISACTIVE_MESSAGE, quickBooksCustomer.CustomerName, response.StatusCode, response.StatusSeverity, response.StatusMessage);
					Tracer.RaiseError("FENSALIX.Adapters.QuickBooks", message);
				}
			}
		}

		/// <summary>
		/// Sums every line, sales tax included; an invoice with no lines totals 0 and is never
		/// voided by the customer-wide scan.
		/// </summary>
		private static decimal invoiceTotal(QuickBooksCustomerInvoice quickBooksCustomerInvoice)
		{
			return quickBooksCustomerInvoice.InvoiceLines.Sum(line => line.Amount);
		}

		/// <summary>
		/// Same sum over credit memo lines, used for the same void test.
		/// </summary>
		private static decimal creditMemoTotal(QuickBooksCreditMemo quickBooksCreditMemo)
		{
			return quickBooksCreditMemo.CreditMemoLineItems.Sum(line => line.Amount);
		}

		/// <summary>
		/// Two invoices are equal when number and customer match and every non-tax line of the
		/// first has a line in the second with the same trimmed item key (case-insensitive, current
		/// culture) and amount. The non-tax totals must also agree. Lines are matched one way only:
		/// A 10 and B 5 against A 10, B 5 and C 0 compare equal, since both totals are 15.
		/// </summary>
		private static bool compareInvoices(QuickBooksCustomerInvoice invoice1, QuickBooksCustomerInvoice invoice2)
		{
			if (invoice1.InvoiceNumber != invoice2.InvoiceNumber)
			{
				return false;
			}
			if (invoice1.CustomerListID != invoice2.CustomerListID)
			{
				return false;
			}

			// Running sum of the first invoice's non-tax lines, built only from lines that found a
			// partner.
			var total1 = 0m;
			foreach (var line1 in invoice1.InvoiceLines.Where(x => !x.IsSalesTax))
			{
				var id = line1.ItemKey.Trim();
				if (!invoice2.InvoiceLines.Exists(line2 => ((string.Compare(id, line2.ItemKey.Trim(), StringComparison.CurrentCultureIgnoreCase) == 0) &&
					(line1.Amount == line2.Amount)))
					)
				{
					return false;
				}
				total1 += line1.Amount;
			}
			// The total check catches extra non-zero lines in the second invoice, which the
			// per-line search does not see.
			var total2 = invoice2.InvoiceLines.Where(x => !x.IsSalesTax).Sum(line2 => line2.Amount);
			return total1 == total2;
		}

		/// <summary>
		/// Same rule as compareInvoices, keyed by ReferenceNumber instead of InvoiceNumber.
		/// </summary>
		private static bool compareCreditMemos(QuickBooksCreditMemo creditMemo1, QuickBooksCreditMemo creditMemo2)
		{
			if (creditMemo1.ReferenceNumber != creditMemo2.ReferenceNumber)
			{
				return false;
			}
			if (creditMemo1.CustomerListID != creditMemo2.CustomerListID)
			{
				return false;
			}

			var total1 = 0m;
			foreach (var line1 in creditMemo1.CreditMemoLineItems.Where(x => !x.IsSalesTax))
			{
				var id = line1.ItemKey.Trim();
				if (!creditMemo2.CreditMemoLineItems.Exists(line2 => ((string.Compare(id, line2.ItemKey.Trim(), StringComparison.CurrentCultureIgnoreCase) == 0) &&
					(line1.Amount == line2.Amount)))
					)
				{
					return false;
				}
				total1 += line1.Amount;
			}
			var total2 = creditMemo2.CreditMemoLineItems.Where(x => !x.IsSalesTax).Sum(line2 => line2.Amount);
			return total1 == total2;
		}
	}
}
