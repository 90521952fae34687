/*
 * Maps FENSALIX accounting objects onto QuickBooks Online SDK entities for export, and maps a
 * QuickBooks vendor back into a FENSALIX vendor. Each public Populate method fills a QuickBooks
 * object the caller passes in rather than creating one. Along the way it cuts text to fixed field
 * lengths and resolves account, class, item, vendor, customer and tax references through the
 * AdapterContext lookups. Positive and negative repair order invoices share
 * populateSalesTransaction, which flips the signs for the credit memo case. When a required
 * reference cannot be resolved, several methods throw FENSALIXAccountingExportException naming the
 * document and RO numbers. Two private validators decide whether email and web addresses are
 * written at all.
 */
using FENSALIX.Adapters.Accounting;
using FENSALIX.Framework;
using FENSALIX.One.DomainObjects;
using Intuit.Ipp.Data;

using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace FENSALIX.Adapters.QuickBooksOnline
{
    /// <summary>
    /// Keeps no fields of its own; all state comes from the method arguments and the AdapterContext
    /// passed in.
    /// </summary>
    public static class Converter
    {
        /// <summary>
        /// Copies an owner's names, phones, billing address and email into the QuickBooks customer.
        /// An individual is shown by FullNameReverse but printed on checks and in BillAddr.Line1 by
        /// FullName; a non-individual uses CompanyName for both. Fields are cut to fixed lengths: a
        /// 120-character company name becomes 97 characters in DisplayName, 41 in
        /// FullyQualifiedName and 50 in CompanyName.
        /// </summary>
        public static void PopulateOwnerCustomer(AccountingCustomer accountingCustomer, Customer qboCustomer)
        {
            // Display name cannot be NULL or empty string. In the case of a Family AccountingCustomer it will be the CompanyName field.
            qboCustomer.DisplayName = StringUtility.Truncate(accountingCustomer.IsIndividual ? accountingCustomer.Name.FullNameReverse : accountingCustomer.CompanyName, 97);
            // Computed once because it feeds both PrintOnCheckName and the first billing address
            // line below.
            string printOnCheckName = accountingCustomer.IsIndividual ? accountingCustomer.Name.FullName : accountingCustomer.CompanyName;
            // Built from DisplayName after its 97-character cut, then cut again to 41.
            qboCustomer.FullyQualifiedName = StringUtility.Truncate(qboCustomer.DisplayName, 41); // Value should match DisplayName, unless DisplayName contains a ':' which will translate to '-'.
            qboCustomer.CompanyName = StringUtility.Truncate(accountingCustomer.CompanyName, 50); // Company name cannot be empty string if GivenName and FamilyName are empty string. 
            qboCustomer.PrintOnCheckName = StringUtility.Truncate(printOnCheckName, 100);
            qboCustomer.Title = StringUtility.Truncate(accountingCustomer.Name.Title, 15);
            qboCustomer.GivenName = StringUtility.Truncate(accountingCustomer.Name.FirstName, 25);
            qboCustomer.MiddleName = StringUtility.Truncate(accountingCustomer.Name.MiddleInitial, 25);
            qboCustomer.FamilyName = StringUtility.Truncate(accountingCustomer.Name.LastName, 25);
            
            //set phone numbers
            if (StringExtensions.Exist(accountingCustomer.PrimaryPhone.ToFullNumber()))
            {
                // Each of phone, alternate phone and fax is only assigned when its formatted
                // number exists. An empty number leaves whatever value the QuickBooks customer
                // already holds. Each number is cut to 21 characters.
                qboCustomer.PrimaryPhone = new TelephoneNumber { FreeFormNumber = StringUtility.Truncate(accountingCustomer.PrimaryPhone.ToFullNumber(), 21) };
            }
            if (StringExtensions.Exist(accountingCustomer.SecondaryPhone.ToFullNumber()))
            {
                qboCustomer.AlternatePhone = new TelephoneNumber { FreeFormNumber = StringUtility.Truncate(accountingCustomer.SecondaryPhone.ToFullNumber(), 21) };
            }
            if (StringExtensions.Exist(accountingCustomer.PrimaryFax.ToFullNumber()))
            {
                qboCustomer.Fax = new TelephoneNumber { FreeFormNumber = StringUtility.Truncate(accountingCustomer.PrimaryFax.ToFullNumber(), 21) };
            }

            // set owner address
            qboCustomer.BillAddr = new PhysicalAddress
                                       {
                                           Line1 = StringUtility.Truncate(printOnCheckName, 500),
                                           Line2 = StringUtility.Truncate(accountingCustomer.PrimaryAddress.StreetAddress, 500),
                                           Line3 = StringUtility.Truncate(accountingCustomer.PrimaryAddress.StreetAddress2, 500),
                                           City = StringUtility.Truncate(accountingCustomer.PrimaryAddress.City, 255),
                                           CountrySubDivisionCode = StringUtility.Truncate(accountingCustomer.PrimaryAddress.StateCode, 255),
                                           PostalCode = StringUtility.Truncate(accountingCustomer.PrimaryAddress.FullZip, 31)
                                       };            

            //Set primary email
            if (validateEmailAddress(accountingCustomer.Email))
            {
                // Only written when validateEmailAddress accepts the address; otherwise
                // PrimaryEmailAddr keeps its previous value.
                qboCustomer.PrimaryEmailAddr = new EmailAddress
                                                    {
                                                        Address = StringUtility.Truncate(accountingCustomer.Email, 100)
                                                    };
            }
        }

        /// <summary>
        /// Fills only the name fields of an insurance company customer, choosing DisplayName the
        /// same way as PopulateOwnerCustomer; phones, address and email are not touched.
        /// </summary>
        public static void PopulateInsuranceCustomer(AccountingCustomer accountingCustomer, Customer qboCustomer)
        {
            // Display name cannot be NULL or empty string. In the case of a Family AccountingCustomer it will be the CompanyName field.
            qboCustomer.DisplayName = StringUtility.Truncate(accountingCustomer.IsIndividual ? accountingCustomer.Name.FullNameReverse : accountingCustomer.CompanyName, 97);
            qboCustomer.CompanyName = StringUtility.Truncate(accountingCustomer.CompanyName, 50); // Company name cannot be empty string if GivenName and FamilyName are empty string. 
            // FullyQualifiedName reads only DisplayName, so setting CompanyName first does not
            // change it.
            qboCustomer.FullyQualifiedName = StringUtility.Truncate(qboCustomer.DisplayName, 41); // Value should match DisplayName, unless DisplayName contains a ':' which will translate to '-'.
        }

        /// <summary>
        /// Fills an invoice whose line amounts and totals keep their original sign.
        /// </summary>
        public static void PopulatePositiveInvoice(AccountingRepairOrderInvoicePackage package, Invoice qboInvoice, AdapterContext context)
        {
            populateSalesTransaction(package, qboInvoice, context, false);
        }

        /// <summary>
        /// Fills a credit memo from the same invoice package, with every line amount, the subtotal,
        /// TotalAmt and Balance negated.
        /// </summary>
        public static void PopulateNegativeInvoice(AccountingRepairOrderInvoicePackage package, CreditMemo qboCreditMemo, AdapterContext context)
        {
            populateSalesTransaction(package, qboCreditMemo, context, true);
            // Must run after populateSalesTransaction because it copies the Balance that method
            // sets, e.g. -150 becomes a RemainingCredit of -150. When no line survives the tax
            // filter, Balance is left unset, and the copy carries the unset Specified flag along.
            qboCreditMemo.RemainingCredit = qboCreditMemo.Balance;
            qboCreditMemo.RemainingCreditSpecified = qboCreditMemo.BalanceSpecified;
        }

        /// <summary>
        /// Builds a customer payment for the RO's job customer: memo, customer and account
        /// references, amount and date. The customer must resolve or an export exception is thrown,
        /// while the deposit account is optional.
        /// </summary>
        public static void PopulatePayment(AccountingRepairOrderPaymentPackage roPaymentPackage, Payment qboPayment, AdapterContext context)
        {
            AccountingRepairOrderPayment pmt = roPaymentPackage.AccountingRepairOrderPayment;
            // With no memo, the payment number padded to three digits is used instead, e.g.
            // payment 7 gives "007"; a number such as 1234 stays "1234", since PadLeft never
            // shortens.
            StringBuilder memo = new StringBuilder(String.IsNullOrEmpty(pmt.Memo) ? pmt.CustomerPaymentNumber.ToString().PadLeft(3, '0') : pmt.Memo);

            // Insurance details are appended in order. A memo "007" with company "Z" and claim
            // "45" becomes "007, Insurance Company:Z, Claim #:45".
            if (!String.IsNullOrEmpty(roPaymentPackage.AccountingRepairOrder.InsuranceCompanyName))
            {
                memo.Append(String.Format(", Insurance Company:{0}", roPaymentPackage.AccountingRepairOrder.InsuranceCompanyName));
            }
            if (!String.IsNullOrEmpty(roPaymentPackage.AccountingRepairOrder.InsuranceClaimNumber))
            {
                memo.Append(String.Format(", Claim #:{0}", roPaymentPackage.AccountingRepairOrder.InsuranceClaimNumber));
            }

            // The job customer is keyed by the RO number. A missing customer, or one without an
            // Id, stops the export here, before any field of the payment object is written.
            Customer qboCustomer = context.GetJobCustomer(roPaymentPackage.AccountingRepairOrder.RepairOrderNumber);
            if (qboCustomer == null || String.IsNullOrEmpty(qboCustomer.Id))
            {
                throw new FENSALIXAccountingExportException(string.Format("Error exporting sales receipt {0} for RO# {1}. Associated customer not found in QuickBooks Online.",
                    pmt.ReferenceNumber, roPaymentPackage.AccountingRepairOrder.RepairOrderNumber));
            }

            qboPayment.CustomerRef = new ReferenceType { name = qboCustomer.DisplayName, Value = qboCustomer.Id };
            qboPayment.ARAccountRef = new ReferenceType { Value = context.GetAccountRefId(context.AccountingGroup.QuickBooksAccountsReceivableAccountName) };
            
            // The payment type name picks the main account number, which is then resolved to a
            // QuickBooks Id. DepositToAccountRef is only set when that Id is non-empty; otherwise
            // it keeps its prior value.
            var mainAccountNumber = context.GetMainAccountNumber(pmt.CustomerPaymentTypeName);
            var mainAccountRefId = context.GetAccountRefId(mainAccountNumber);
			if (!string.IsNullOrEmpty(mainAccountRefId))
				qboPayment.DepositToAccountRef = new ReferenceType { Value = mainAccountRefId };

            qboPayment.PaymentMethodRef = new ReferenceType { Value = context.GetPaymentMethodRefId(pmt.PaymentMethodCode) };
            
            // The whole amount is recorded as both total and unapplied, and no payment lines are
            // added here.
            qboPayment.TotalAmt = pmt.Amount;
            qboPayment.TotalAmtSpecified = true;
            qboPayment.UnappliedAmt = pmt.Amount; // Same as TotalAmt.
            qboPayment.UnappliedAmtSpecified = true;
            qboPayment.TxnDate = pmt.ReceiptDate;
            qboPayment.TxnDateSpecified = true;
            qboPayment.PaymentRefNum = pmt.ReferenceNumber;
            // PrivateNote receives the memo assembled above.
            qboPayment.PrivateNote = memo.ToString();

            qboPayment.Id = pmt.ExternalAccountingID;
        }

        /// <summary>
        /// Records a payment adjustment as a two-line journal entry between the payment type's main
        /// account and A/R. Both lines carry the facility class, and the A/R line also carries the
        /// job customer. Both accounts must resolve to an Account with an Id, or an export
        /// exception is thrown.
        /// </summary>
        public static void PopulatePaymentAdjustment(AccountingRepairOrderPaymentPackage roPaymentPackage, JournalEntry qboPmtAdjustment, AdapterContext context)
        {
            AccountingRepairOrderPayment pmt = roPaymentPackage.AccountingRepairOrderPayment;
            string roNum = roPaymentPackage.AccountingRepairOrder.RepairOrderNumber;

            Customer qboCustomer = context.GetJobCustomer(roNum);

            // Resolves the payment type first to an account number and then to an Account object.
            // GetMainAccountNumber is called a second time only to build the error message.
            Account qboAccount = context.GetAccountRef(context.GetMainAccountNumber(pmt.CustomerPaymentTypeName));
            if (qboAccount == null || String.IsNullOrEmpty(qboAccount.Id))
            {
                throw new FENSALIXAccountingExportException(string.Format("Error exporting sales adjustment {0} for RO# {1}. Account ID not found for payment account {2} in QuickBooks Online.",
                    pmt.CustomerPaymentTypeName, roNum, context.GetMainAccountNumber(pmt.CustomerPaymentTypeName)));
            }

            // The A/R account is resolved by its configured name in the accounting group, and it
            // gets the same Id check.
            Account accountsReceivable = context.GetAccountRef(context.AccountingGroup.QuickBooksAccountsReceivableAccountName);
            if (accountsReceivable == null || String.IsNullOrEmpty(accountsReceivable.Id))
            {
                throw new FENSALIXAccountingExportException(string.Format("Error exporting sales adjustment {0} for RO# {1}. Account ID not found for A/R account {2} in QuickBooks Online.",
                    pmt.CustomerPaymentTypeName, roNum, context.AccountingGroup.QuickBooksAccountsReceivableAccountName));
            }

			// Positive amount will result in debit to main account and credit to A/R.
			// Negative amount will result in debit to A/R and credit to main account.
            PostingTypeEnum firstPostType;
            PostingTypeEnum secondPostType;
            decimal amount;
			// The sign picks the posting direction, and the amount sent is always non-negative. An
			// amount of 40 gives debit main 40 and credit A/R 40; -40 gives credit main 40 and
			// debit A/R 40. Zero takes the first branch.
			if (pmt.Amount >= 0)
			{
				firstPostType = PostingTypeEnum.Debit;
				secondPostType = PostingTypeEnum.Credit;
				amount = pmt.Amount;
			} 
			else 
			{
				firstPostType = PostingTypeEnum.Credit;
				secondPostType = PostingTypeEnum.Debit;
				amount = pmt.Amount * -1;
			}

            // Specify QuickBooks field values
            StringBuilder memo = new StringBuilder(string.IsNullOrEmpty(pmt.Memo) ? pmt.CustomerPaymentNumber.ToString().PadLeft(3, '0') : pmt.Memo);
			// The memo is built the same way as in PopulatePayment, and it is reused as the
			// description of both journal lines.
			if (!String.IsNullOrEmpty(roPaymentPackage.AccountingRepairOrder.InsuranceCompanyName))
			{
				memo.Append(String.Format(", Insurance Company:{0}", roPaymentPackage.AccountingRepairOrder.InsuranceCompanyName));
			}
			if (!String.IsNullOrEmpty(roPaymentPackage.AccountingRepairOrder.InsuranceClaimNumber))
			{
				memo.Append(String.Format(", Claim #:{0}", roPaymentPackage.AccountingRepairOrder.InsuranceClaimNumber));
			}
            // The class is chosen by repair facility, and one ReferenceType instance is shared by
            // both journal lines.
            string qboClassName = context.GetQuickBooksClassName(roPaymentPackage.AccountingRepairOrder.RepairFacilityID);
            ReferenceType jobClassRef = new ReferenceType { name = qboClassName, Value = context.GetClassRefId(qboClassName) };

            // Ids "0" and "1" number the two lines within this entry. The first line carries only
            // the main account and has no customer entity.
            Line firstJournalLine = new Line
            {
                Id = "0",
				Description = memo.ToString(),
				Amount = amount,
                AmountSpecified = true,
                DetailType = LineDetailTypeEnum.JournalEntryLineDetail,
                DetailTypeSpecified = true,
                
                AnyIntuitObject = new JournalEntryLineDetail
                {
                    // If AccountRef is debit then this is a negative (decrease bank account/asset) Payment Adjustment
                    PostingType = firstPostType,
                    PostingTypeSpecified = true,

                    AccountRef = new ReferenceType
                    {
						name = String.Format("{0} {1}", qboAccount.AcctNum, qboAccount.FullyQualifiedName),
						Value = qboAccount.Id
                    },

                    ClassRef = jobClassRef
                }
            };

            // The second line posts the same amount to A/R with the job customer attached, so the
            // entry's debit and credit sides always carry equal amounts.
            Line secondJournalLine = new Line
            {
                Id = "1",
				Description = memo.ToString(),
				Amount = amount,
                AmountSpecified = true,
                DetailType = LineDetailTypeEnum.JournalEntryLineDetail,
                DetailTypeSpecified = true,

                AnyIntuitObject = new JournalEntryLineDetail
                {
                    // If Account is Credit then this is a negative (increase in A/R) Payment Adjustment
					PostingType = secondPostType,
                    PostingTypeSpecified = true,

                    Entity = new EntityTypeRef
                    {
                        Type = EntityTypeEnum.Customer,
                        TypeSpecified = true,
                        EntityRef = new ReferenceType
                        {
							name = qboCustomer.FullyQualifiedName,
							Value = qboCustomer.Id
                        }
                    },

                    AccountRef = new ReferenceType
                    {
                        name = String.Format("{0} {1}", accountsReceivable.AcctNum, accountsReceivable.FullyQualifiedName),
						Value = accountsReceivable.Id
                    },

                    ClassRef = jobClassRef
                }
            };

            qboPmtAdjustment.Id = pmt.ExternalAccountingID;
			// The RO number, cut to 21 characters, becomes the journal entry's document number.
			qboPmtAdjustment.DocNumber = StringUtility.Truncate(roNum, 21);
            qboPmtAdjustment.TxnDate = pmt.ReceiptDate;
            qboPmtAdjustment.TxnDateSpecified = true;
            // Replaces any existing lines with exactly these two.
            qboPmtAdjustment.Line = new Line[] { firstJournalLine, secondJournalLine };
        }

        /// <summary>
        /// Copies a vendor's names, address, account number, phones, email and web address onto the
        /// QuickBooks vendor and marks it active. The name is stored at three lengths (97, 50 and
        /// 110), while the address parts are assigned without truncation.
        /// </summary>
        public static void PopulateVendor(AccountingVendorPackage accountingVendorPackage, Vendor qboVendor)
        {
            AccountingVendor vendor = accountingVendorPackage.AccountingVendor;

            qboVendor.Id = vendor.ExternalAccountingID;
            qboVendor.DisplayName = StringUtility.Truncate(vendor.Name, 97);
            qboVendor.CompanyName = StringUtility.Truncate(vendor.Name, 50);
            // The 110-character cut here is the same length that ConvertToAccountingVendor uses to
            // detect the name in address Line1.
            qboVendor.PrintOnCheckName = StringUtility.Truncate(vendor.Name, 110);
            qboVendor.Active = true;
            qboVendor.ActiveSpecified = true;

            // set owner address
            qboVendor.BillAddr = new PhysicalAddress
                {
                    Line1 = vendor.Name,
                    Line2 = vendor.Address.StreetAddress,
                    Line3 = vendor.Address.StreetAddress2,
                    City = vendor.Address.City,
                    CountrySubDivisionCode = vendor.Address.StateCode,
                    PostalCode = vendor.Address.FullZip
                };
            
            // Optional fields are only written when present, so blank values keep whatever the
            // QuickBooks vendor already holds.
            if (StringExtensions.Exist(vendor.AccountNumber))
            {
                qboVendor.AcctNum = vendor.AccountNumber;
            }
            if (StringExtensions.Exist(vendor.Phone.ToFullNumber()))
            {
                qboVendor.PrimaryPhone = new TelephoneNumber { FreeFormNumber = StringUtility.Truncate(vendor.Phone.ToFullNumber(), 21) };
            }
            if (StringExtensions.Exist(vendor.Phone2.ToFullNumber()))
            {
                qboVendor.AlternatePhone = new TelephoneNumber { FreeFormNumber = StringUtility.Truncate(vendor.Phone2.ToFullNumber(), 21) };
            }
            if (StringExtensions.Exist(vendor.Fax.ToFullNumber()))
            {
                qboVendor.Fax = new TelephoneNumber { FreeFormNumber = StringUtility.Truncate(vendor.Fax.ToFullNumber(), 21) };
            }
            if (validateEmailAddress(vendor.EmailAddress))
            {
                qboVendor.PrimaryEmailAddr = new EmailAddress
                                            {
                                                Address = StringUtility.Truncate(vendor.EmailAddress, 100)
                                            };
            }

            string webAddress = vendor.WebAddress;
            if (validateWebUri(ref webAddress))
            {
                qboVendor.WebAddr = new WebSiteAddress
                                        {
                                            URI = StringUtility.Truncate(webAddress, 100)
                                        };
            }
        }

        /// <summary>
        /// Fills a vendor bill for an RO. The A/P account and the vendor reference must resolve
        /// first. Then each expense becomes an account-based line tied to the job customer and the
        /// facility class, and the bill total is the sum of the expense amounts.
        /// </summary>
        public static void PopulateVendorBill(AccountingVendorBillPackage accountingVendorBillPackage, Bill qboBill, AdapterContext context)
        {
            AccountingVendorBill vendorBill = accountingVendorBillPackage.AccountingVendorBill;
            string roNum = accountingVendorBillPackage.AccountingRepairOrder.RepairOrderNumber;
            string vendorName = accountingVendorBillPackage.AccountingVendor.Name;

            Account accountsPayable = context.GetAccountRef(context.AccountingGroup.QuickBooksAccountsPayableAccountName);
            if (accountsPayable == null || String.IsNullOrEmpty(accountsPayable.Id))
            {
                throw new FENSALIXAccountingExportException(string.Format("Error exporting vendor invoice {0} for RO# {1}. Account ID not found for A/P account {2} in QuickBooks Online.",
                    vendorBill.InvoiceNumber, roNum, context.AccountingGroup.QuickBooksAccountsPayableAccountName));
            }

            // The reference name is AcctNum followed by Name, e.g. "2000 Payables"; the expense
            // lines below use FullyQualifiedName instead.
            qboBill.APAccountRef = new ReferenceType { name = String.Format("{0} {1}", accountsPayable.AcctNum, accountsPayable.Name), Value = accountsPayable.Id };
            
            string vendorRefId = context.GetVendorRefId(vendorName);
            if (string.IsNullOrEmpty(vendorRefId))
            {
                throw new FENSALIXAccountingExportException(string.Format("Error exporting vendor invoice {0} for RO# {1}. Vendor ID not found for vendor {2} in QuickBooks Online.",
                    vendorBill.InvoiceNumber, roNum, vendorName));
            }

            // The vendor name is cut to 38 characters for the reference name only; the Id lookup
            // above used the full name.
            qboBill.VendorRef = new ReferenceType { name = StringUtility.Truncate(vendorName, 38), Value = vendorRefId };

            qboBill.DocNumber = vendorBill.InvoiceNumber;
            qboBill.TxnDate = vendorBill.TransactionDate;
            qboBill.TxnDateSpecified = true;
            // The due date equals the transaction date.
            qboBill.DueDate = vendorBill.TransactionDate;
            qboBill.DueDateSpecified = true;
            qboBill.PrivateNote = "RO #:" + roNum;
            qboBill.Id = vendorBill.ExternalAccountingID;

            decimal total = 0m;
            // Line Ids start at 1 and rise once per expense, so three expenses get "1", "2" and
            // "3".
            int line = 1;

            // The job customer and the class name are looked up once and reused on every line.
            Customer qboCustomer = context.GetJobCustomer(roNum);
            
            string qboClassName = context.GetQuickBooksClassName(vendorBill.RepairFacilityID);
            List<Line> lines = new List<Line>();

			foreach (AccountingVendorExpense vendorExpense in vendorBill.Expenses)
            {
                // An expense whose account cannot be resolved aborts the whole bill with an
                // exception, after the header fields above have already been set on qboBill.
                Account expense = context.GetAccountRef(vendorExpense.AccountName);
                if (expense == null || string.IsNullOrEmpty(expense.Id))
                {
                    throw new FENSALIXAccountingExportException(string.Format("Error exporting vendor invoice {0} for RO# {1}. Account ID not found for expense account {2} in QuickBooks Online.",
                        vendorBill.InvoiceNumber, roNum, vendorExpense.AccountName));
                }

                Line qboExpense = new Line
                {
                    Id = line.ToString(),
                    Description = vendorExpense.Description,
                    Amount = vendorExpense.Amount,
                    AmountSpecified = true,

                    //valid detail types for vendor bills = ItemBasedExpenseLine, AccountBasedExpenselLine, or DescriptionOnlyLine
                    DetailType = LineDetailTypeEnum.AccountBasedExpenseLineDetail,
                    DetailTypeSpecified = true,

                    AnyIntuitObject = new AccountBasedExpenseLineDetail
                    {
                        CustomerRef = new ReferenceType { name = qboCustomer.FullyQualifiedName, Value = qboCustomer.Id },
                        ClassRef = new ReferenceType { name = qboClassName, Value = context.GetClassRefId(qboClassName) },
                        AccountRef = new ReferenceType { name = string.Format("{0} {1}", expense.AcctNum, expense.FullyQualifiedName), Value = expense.Id },
                        BillableStatus = BillableStatusEnum.NotBillable, // All expenses are non-billable.
                        BillableStatusSpecified = true,
                        TaxCodeRef = new ReferenceType { Value = "NON" }, // 'Non' Tax code means not taxable.
                    }
                };
                line = line + 1;
                // The total is the plain sum, so 120.00 and 30.50 give 150.50. With no expenses,
                // the bill gets an empty line array and a total of 0.
                total = total + vendorExpense.Amount;
                lines.Add(qboExpense);
            }
            qboBill.Line = lines.ToArray();
            qboBill.TotalAmt = total;
            qboBill.TotalAmtSpecified = true;
        }

        /// <summary>
        /// Fills a vendor credit the same way PopulateVendorBill fills a bill, but with the credit
        /// number as document number and no due date. Expense amounts and the total keep their
        /// sign.
        /// </summary>
        public static void PopulateVendorCredit(AccountingVendorCreditPackage accountingVendorCreditPackage, VendorCredit qboVendorCredit, AdapterContext context)
        {
            AccountingVendorCredit vendorCredit = accountingVendorCreditPackage.AccountingVendorCredit;
            string roNum = accountingVendorCreditPackage.AccountingRepairOrder.RepairOrderNumber;
            string vendorName = accountingVendorCreditPackage.AccountingVendor.Name;

            Account accountsPayable = context.GetAccountRef(context.AccountingGroup.QuickBooksAccountsPayableAccountName);
            if (accountsPayable == null || string.IsNullOrEmpty(accountsPayable.Id))
            {
                throw new FENSALIXAccountingExportException(string.Format("Error exporting vendor credit {0} for RO# {1}. Account ID not found for A/P account {2} in QuickBooks Online.",
                    vendorCredit.VendorCreditNumber, roNum, context.AccountingGroup.QuickBooksAccountsPayableAccountName));
            }
            qboVendorCredit.APAccountRef = new ReferenceType { name = String.Format("{0} {1}", accountsPayable.AcctNum, accountsPayable.Name), Value = accountsPayable.Id };

            string vendorRefId = context.GetVendorRefId(vendorName);
            if (string.IsNullOrEmpty(vendorRefId))
            {
                throw new FENSALIXAccountingExportException(string.Format("Error exporting vendor credit {0} for RO# {1}. Vendor ID not found for vendor {2} in QuickBooks Online.",
                    vendorCredit.VendorCreditNumber, roNum, vendorName));
            }
            qboVendorCredit.VendorRef = new ReferenceType { name = StringUtility.Truncate(vendorName, 38), Value = vendorRefId };

            qboVendorCredit.DocNumber = vendorCredit.VendorCreditNumber;
            qboVendorCredit.TxnDate = vendorCredit.TransactionDate;
            qboVendorCredit.TxnDateSpecified = true;
            // The note prefix here is "RO # ", giving e.g. "RO # 1001", while the bill uses "RO
            // #:".
            qboVendorCredit.PrivateNote = "RO # " + roNum;
            qboVendorCredit.Id = vendorCredit.ExternalAccountingID;

            decimal total = 0m;
            int line = 1;

            Customer qboCustomer = context.GetJobCustomer(roNum);

            string qboClassName = context.GetQuickBooksClassName(vendorCredit.RepairFacilityID);
            List<Line> lines = new List<Line>();

            // Builds the same per-expense lines as the bill, with Ids from 1 and a running total.
            foreach (AccountingVendorExpense vendorExpense in vendorCredit.Expenses)
            {
                Account expense = context.GetAccountRef(vendorExpense.AccountName);
                if (expense == null || string.IsNullOrEmpty(expense.Id))
                {
					throw new FENSALIXAccountingExportException(string.Format("Error exporting vendor credit {0} for RO# {1}. Account ID not found for expense account {2} in QuickBooks Online.",
						vendorCredit.VendorCreditNumber, roNum, vendorExpense.AccountName));
                }

                Line qboExpense = new Line
                {
                    Id = line.ToString(),
                    Description = vendorExpense.Description,
                    Amount = vendorExpense.Amount,
                    AmountSpecified = true,

                    //valid detail types for vendor bills = ItemBasedExpenseLine, AccountBasedExpenselLine, or DescriptionOnlyLine
                    DetailType = LineDetailTypeEnum.AccountBasedExpenseLineDetail,
                    DetailTypeSpecified = true,
                    AnyIntuitObject = new AccountBasedExpenseLineDetail
                    {
                        CustomerRef = new ReferenceType { name = qboCustomer.FullyQualifiedName, Value = qboCustomer.Id },
                        ClassRef = new ReferenceType { name = qboClassName, Value = context.GetClassRefId(qboClassName) },
                        AccountRef = new ReferenceType { name = string.Format("{0} {1}", expense.AcctNum, expense.FullyQualifiedName), Value = expense.Id },
                        BillableStatus = BillableStatusEnum.NotBillable, // All expenses are non-billable.
                        BillableStatusSpecified = true,
                        TaxCodeRef = new ReferenceType { Value = "NON" }, // 'Non' Tax code means not taxable.
                    }
                };
                line++;
                total += vendorExpense.Amount;
                lines.Add(qboExpense);
            }
            qboVendorCredit.Line = lines.ToArray();
            qboVendorCredit.TotalAmt = total;
            qboVendorCredit.TotalAmtSpecified = true;
        }

        /// <summary>
        /// Builds a new FENSALIX vendor from a QuickBooks vendor, the reverse of PopulateVendor.
        /// Address parts are cut to the FENSALIX field sizes, and phones and zip are parsed from
        /// free text. Optional parts are only copied when the QuickBooks side has them.
        /// </summary>
        public static AccountingVendor ConvertToAccountingVendor(Vendor quickBooksVendor)
        {
            AccountingVendor vendor = new AccountingVendor();

            vendor.ExternalAccountingID = quickBooksVendor.Id;
            // DisplayName becomes the vendor name, so a name longer than 97 characters written by
            // PopulateVendor comes back cut to 97.
            vendor.Name = quickBooksVendor.DisplayName;

            if (quickBooksVendor.AcctNum != null) { vendor.AccountNumber = quickBooksVendor.AcctNum; }
            if (quickBooksVendor.PrimaryEmailAddr != null) { vendor.EmailAddress = quickBooksVendor.PrimaryEmailAddr.Address; }
            if (quickBooksVendor.BillAddr != null)
            {
                // Resize the values in the address so they fit into FENSALIX's address fields
                // PopulateVendor puts the vendor name (also its print-on-check name) in Line1, so the
                // street then starts at Line2.
                bool nameInLine1 = quickBooksVendor.BillAddr.Line1 != null && StringUtility.Truncate(quickBooksVendor.BillAddr.Line1, 110) == quickBooksVendor.PrintOnCheckName;
                // Example: Line1 "Parts Co", Line2 "12 Main St" and PrintOnCheckName "Parts Co"
                // give street "12 Main St", with street 2 taken from Line3. If Line1 differed,
                // Line1 and Line2 would be used.
                vendor.Address.StreetAddress = StringUtility.Truncate(nameInLine1 ? quickBooksVendor.BillAddr.Line2 : quickBooksVendor.BillAddr.Line1, 40);
                vendor.Address.StreetAddress2 = StringUtility.Truncate(nameInLine1 ? quickBooksVendor.BillAddr.Line3 : quickBooksVendor.BillAddr.Line2, 40);
                vendor.Address.City = StringUtility.Truncate(quickBooksVendor.BillAddr.City, 30);
                // The state code keeps at most two characters.
                vendor.Address.StateCode = StringUtility.Truncate(quickBooksVendor.BillAddr.CountrySubDivisionCode, 2);
                // The zip is parsed rather than copied, and the parse result is not checked here.
                vendor.Address.TryParseZip(quickBooksVendor.BillAddr.PostalCode);
            }
            // Each number is parsed from its free-form text and typed Business, or Fax for the fax
            // number. The TryParse results are not checked.
            if (quickBooksVendor.PrimaryPhone != null) { vendor.Phone.TryParse(quickBooksVendor.PrimaryPhone.FreeFormNumber); vendor.Phone.Type = FENSALIX.Common.DomainObjects.ContactPhoneType.Business; }
            if (quickBooksVendor.AlternatePhone != null) { vendor.Phone2.TryParse(quickBooksVendor.AlternatePhone.FreeFormNumber); vendor.Phone2.Type = FENSALIX.Common.DomainObjects.ContactPhoneType.Business; }
            if (quickBooksVendor.Fax != null) { vendor.Fax.TryParse(quickBooksVendor.Fax.FreeFormNumber); vendor.Fax.Type = FENSALIX.Common.DomainObjects.ContactPhoneType.Fax; }

            return vendor;
        }

        /// <summary>
        /// Shared body for invoices and credit memos. It resolves the job customer and the facility
        /// class, writes the header fields and an insurance memo, and adds one sales item line per
        /// non-tax item plus a subtotal line. It then attaches the configured sales tax code when
        /// one is found. flipAmount negates every line, the subtotal, TotalAmt and Balance.
        /// </summary>
        private static void populateSalesTransaction(AccountingRepairOrderInvoicePackage package, SalesTransaction qboSalesTransaction, AdapterContext context, bool flipAmount)
        {
            // The multiplier is -1 for credit memos and 1 for invoices. The running total below is
            // kept unsigned and multiplied only at the end.
            decimal multiplier = flipAmount == true ? -1m : 1m;
            AccountingRepairOrderInvoice invoice = package.AccountingRepairOrderInvoice;
            string qboClassName = context.GetQuickBooksClassName(package.AccountingRepairOrder.RepairFacilityID);
            string qboClassRefId = context.GetClassRefId(qboClassName);
            // The RO number is both the key for the job customer and the name shown in
            // CustomerRef.
            string legacyJobNumber = package.AccountingRepairOrder.RepairOrderNumber;
            Customer qboCustomer = context.GetJobCustomer(legacyJobNumber);
            if (qboCustomer == null || string.IsNullOrEmpty(qboCustomer.Id))
            {
                throw new FENSALIXAccountingExportException(string.Format("Error exporting sales invoice {0} for RO# {1}. Associated customer not found in QuickBooks Online.",
                    invoice.InvoiceNumber, legacyJobNumber));
            }
            
            // Unlike the payment memo, this one starts empty, so with no insurance data
            // CustomerMemo is an empty string.
            StringBuilder memo = new StringBuilder();
            if (!String.IsNullOrEmpty(package.AccountingRepairOrder.InsuranceCompanyName))
            {
                memo.Append(String.Format("Insurance Company:{0}", package.AccountingRepairOrder.InsuranceCompanyName));
            }
            if (!String.IsNullOrEmpty(package.AccountingRepairOrder.InsuranceClaimNumber))
            {
                memo.Append(String.Format(", Claim #:{0}", package.AccountingRepairOrder.InsuranceClaimNumber));
            }

            // The invoice number is formatted with 21 passed as the length limit.
            qboSalesTransaction.DocNumber = invoice.GetFormattedInvoiceNumber(21);
            qboSalesTransaction.CustomerRef = new ReferenceType { name = legacyJobNumber, Value = qboCustomer.Id };
            qboSalesTransaction.ClassRef = new ReferenceType { name = qboClassName, Value = qboClassRefId };
            qboSalesTransaction.ARAccountRef = new ReferenceType { Value = context.GetAccountRefId(context.AccountingGroup.QuickBooksAccountsReceivableAccountName) };
            qboSalesTransaction.TxnDate = invoice.InvoiceDate;
            qboSalesTransaction.TxnDateSpecified = true; // Must be set to true
            qboSalesTransaction.DueDate = invoice.InvoiceDate;
            qboSalesTransaction.DueDateSpecified = true;
            qboSalesTransaction.CustomerMemo = new MemoRef { Value = memo.ToString() };
            
            if (qboCustomer != null)
            {
                // The billing address is taken as-is from the QuickBooks customer object.
                qboSalesTransaction.BillAddr = qboCustomer.BillAddr;
            }

            qboSalesTransaction.Id = package.AccountingRepairOrderInvoice.ExternalAccountingID;

            List<Line> lines = new List<Line>();
            int line = 1;
            decimal totalAmt = 0m;
            // Example: items Labor 100, Sales Tax 8 and Parts 50 with flipAmount true give line
            // "1" at -100 and line "2" at -50, a subtotal of -150, and TotalAmt and Balance of
            // -150. The tax item is left out of both the lines and the totals.
            foreach (AccountingRepairOrderInvoiceItem item in invoice.Items)
            {
                //for QuickBooks there is a separate entity for Tax lines so we want to ignore them.
                if ((string.Compare(item.ItemDescription, "Sales Tax", true) == 0) || (string.Compare(item.ItemDescription, "Sales Tax Adjustment", true) == 0))
                {
                    continue;
                }

                // Every non-tax item must map to a QuickBooks item by its sales item code, or the
                // whole export stops.
                Item qboItem = context.GetItemRef(item.SalesItemCode);
                if (qboItem == null)
                {
                    throw new FENSALIXAccountingExportException(string.Format("Error exporting sales invoice {0} for RO# {1}. Item ID not found for sales item {2} in QuickBooks Online.",
                        invoice.InvoiceNumber, legacyJobNumber, item.SalesItemCode));
                }
                
                // Id and LineNum share one counter, which only advances for items that become
                // lines, so skipped tax items leave no gaps. The line tax code is "TAX" or "NON"
                // depending on IsTaxable, and the unit price equals the signed amount at a
                // quantity of 1.
                Line qboInvoiceLine = new Line
                {
                    Id = line.ToString(),
                    LineNum = line.ToString(),
                    Amount = item.Amount * multiplier,
                    AmountSpecified = true,
                    DetailType = LineDetailTypeEnum.SalesItemLineDetail,
                    DetailTypeSpecified = true,

                    AnyIntuitObject = new SalesItemLineDetail
                    {
                        ClassRef = new ReferenceType { name = qboClassName, Value = qboClassRefId },
                        ItemRef = new ReferenceType { name = qboItem.FullyQualifiedName, Value = qboItem.Id },
                        Qty = 1m, // Keeping this simple. No real value in showing units on an invoice.
                        QtySpecified = true,
                        AnyIntuitObject = item.Amount * multiplier, // Amount must match recalculated value of (UnitPrice * Qty) + (UnitPrice * Qty) * (TaxRate / 100)
                        ItemElementName = ItemChoiceType.UnitPrice, // The UnitPrice of the item is the same as the AccountingRepairOrderInvoiceItem Amount.
                        TaxCodeRef = new ReferenceType { Value = item.IsTaxable ? "TAX" : "NON" }
                    }
                };
                line++;
                totalAmt += item.Amount;
                lines.Add(qboInvoiceLine);
            }

            // When no line remains, Line, TotalAmt and Balance are left unset, so an invoice made
            // only of tax items carries no amounts.
            if (lines.Count > 0)
            {
                // The subtotal line has no Id and repeats the signed total.
                Line qboSubTotalLine = new Line
                {
                    Amount = totalAmt * multiplier,
                    AmountSpecified = true,
                    DetailType = LineDetailTypeEnum.SubTotalLineDetail,
                    DetailTypeSpecified = true,
                    AnyIntuitObject = new SubTotalLineDetail()
                };
                lines.Add(qboSubTotalLine);
                qboSalesTransaction.Line = lines.ToArray();
                qboSalesTransaction.TotalAmt = totalAmt * multiplier;
                qboSalesTransaction.TotalAmtSpecified = true;
                qboSalesTransaction.Balance = totalAmt * multiplier; // Aka Invoice Remaining Credit
                qboSalesTransaction.BalanceSpecified = true;
            }

            // Only 1 tax agency is available so this is always the tax rate Id to map to FENSALIX's tax transaction tax rate.
			string salesTaxId;
            // Tax detail is only added when the configured sales tax rate name is found in the
            // context's tax code dictionary. The same Id then serves as both the transaction tax
            // code and the default tax code.
            if (context.TaxCodeRefDictionary.TryGetValue(context.AccountingGroup.QuickBooksSalesTaxRateName, out salesTaxId))
            {
                qboSalesTransaction.TxnTaxDetail = new TxnTaxDetail
                {
                    TxnTaxCodeRef = new ReferenceType { name = context.AccountingGroup.QuickBooksSalesTaxRateName, Value = salesTaxId },
                    DefaultTaxCodeRef = new ReferenceType { name = context.AccountingGroup.QuickBooksSalesTaxRateName, Value = salesTaxId }
                };
            }
        }

		/// <summary>
		/// Taken from http://regexlib.com/
		/// </summary>
		/// <param name="emailAddress">The email address to validate.</param>
		/// <returns>True if the e-mail address if valid; otherwise, false.</returns>
        private static bool validateEmailAddress(string emailAddress)
        {
            // Rejects null or empty input first, then requires the pattern to match, then checks
            // positions around the first '@'.
            if (string.IsNullOrEmpty(emailAddress)) return false;
            // The pattern is not anchored, so it only needs to occur somewhere in the string. It
            // looks for a local part of letters, digits, '_', '-' or '.', then an '@', then either
            // four dot-separated groups of one to three digits or dotted labels ending in 2 to 15
            // letters.
            if (!Regex.IsMatch(emailAddress, @"([a-zA-Z0-9_\-\.]+)@(([0-9]{1,3}\.){3}[0-9]{1,3}|(?:[0-9a-zA-Z_!~*'()-]+\.)+[a-zA-Z]{2,15}\b)"))
            {
                return false;
            }
            int atIndex = emailAddress.IndexOf('@');
            if (atIndex < 2) return false; // Should always be at least 2 characters prior to '@'. e.g.: 'a@foo.com'
            int dotIndex = emailAddress.IndexOf('.', atIndex); // Need to make sure that the only possible '.' is after '@'.
            // Continuing the example, the first '.' after index 2 is at 5, a gap of 3, so the
            // address passes. With no '.' after the '@', IndexOf returns -1, the gap is negative,
            // and the address fails.
            if (dotIndex - atIndex < 2) return false; // Should always be at least two characters after '@'. e.g.: 'foo@a.com'.
            return true;
        }

        private static bool validateWebUri(ref string uri)
        {
            // Empty input returns false and leaves the ref value unchanged.
            if (string.IsNullOrEmpty(uri)) return false;
            if (!uri.StartsWith("http://") && !uri.StartsWith("https://")) //doesn't include ftp:// which is a possible
            {
                uri = string.Format("http://{0}", uri);
            }
            return Uri.IsWellFormedUriString(uri, UriKind.Absolute); // Not sure this catches all cases.
        }
    }
}
