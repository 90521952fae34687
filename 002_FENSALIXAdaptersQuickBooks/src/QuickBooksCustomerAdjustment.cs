/*
 * Represents a customer balance adjustment as a two-line qbXML journal entry with one debit line
 * and one credit line. The sign of AdjustmentAmount decides which line carries the receivables
 * account and customer entity and which carries the GL account. Both lines carry the same unsigned
 * amount, memo and class. Serialization builds both lines from the flat properties and appends
 * debit then credit. Deserialization reads back the first line of each kind and recovers the
 * signed amount from whichever line names an entity.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
    class QuickBooksCustomerAdjustment : QuickBooksEntityBase
    {
        private static class TagNames
        {
            public const string TransactionDate = "TxnDate";
            public const string ReferenceNumber = "RefNumber";
        }

        /// <summary>
        /// Both line kinds read and write the same children, and the subclasses supply only the
        /// element name through TagRoot.
        /// </summary>
        private abstract class JournalLineBase
        {
            public abstract string TagRoot { get; }

            private static class TagNames
            {
                public const string AccountRef = "AccountRef";
                public const string AdjustmentAmount = "Amount";
                public const string Memo = "Memo";
                public const string EntityRef = "EntityRef";
                public const string ClassRef = "ClassRef";
            }

            public decimal AdjustmentAmount { get; set; }
            public string AccountNumber { get; set; }
            public string Memo { get; set; }
            public string EntityName { get; set; }
            public string ClassName { get; set; }
            /// <summary>
            /// Marks the line that holds the receivables account. On write it decides whether
            /// EntityRef is sent, and on read it is inferred from EntityRef being present.
            /// </summary>
            public bool IsAccountsReceivable { get; set; }

            public void DeserializeQBPayload(XmlElement requestElement, decimal qbXmlVersion, bool isOnlineEdition)
            {
                AccountNumber = Utility.ReadQBXmlRefNode(requestElement, TagNames.AccountRef);
                AdjustmentAmount = Utility.TextToDecimal(Utility.ReadQBXmlNode(requestElement, TagNames.AdjustmentAmount)).GetValueOrDefault();
                Memo = Utility.ReadQBXmlNode(requestElement, TagNames.Memo);
                // A missing EntityRef becomes an empty string, so the comparison below gives false
                // rather than having to handle null. ClassName gets the same treatment.
                EntityName = Utility.ReadQBXmlRefNode(requestElement, TagNames.EntityRef) ?? string.Empty;
                IsAccountsReceivable = EntityName != string.Empty;
                ClassName = Utility.ReadQBXmlRefNode(requestElement, TagNames.ClassRef) ?? string.Empty;
            }

            public void SerializeQBPayload(XmlDocument doc, XmlElement request, decimal qbXmlVersion, bool isOnlineEdition)
            {
                // Appends a new element named by TagRoot under the request and writes all of this
                // line's children into it.
                XmlElement journalLine = Utility.WriteQBXmlNode(doc, request, TagRoot, string.Empty);
                Utility.WriteQBXmlRefNode(doc, journalLine, TagNames.AccountRef, AccountNumber);
                // The amount is always sent unsigned with two decimals in invariant culture, so
                // -12.5 becomes "12.50". The sign is carried only by which side holds the
                // receivables account.
                Utility.WriteQBXmlNode(doc, journalLine, TagNames.AdjustmentAmount, Math.Abs(AdjustmentAmount).ToString("0.00", CultureInfo.InvariantCulture));
                Utility.WriteQBXmlNode(doc, journalLine, TagNames.Memo, Memo);
                if( IsAccountsReceivable )
                {
                    Utility.WriteQBXmlRefNode(doc, journalLine, TagNames.EntityRef, EntityName);
                }
                Utility.WriteQBXmlRefNode(doc, journalLine, TagNames.ClassRef, ClassName);
            }
        }

        /// <summary>
        /// RootTagName is a constant, so DeserializeQBPayload can search for the tag before any
        /// line object exists.
        /// </summary>
        private class JournalDebitLine : JournalLineBase
        {
            public const string RootTagName = "JournalDebitLine";
            public override string TagRoot
            {
                get
                {
                    return RootTagName;
                }
            }
        }

        private class JournalCreditLine : JournalLineBase
        {
            public const string RootTagName = "JournalCreditLine";
            public override string TagRoot
            {
                get
                {
                    return RootTagName;
                }
            }
        }

        public DateTime TransactionDate { get; set; }
        public string ReferenceNumber { get; set; }

        public decimal AdjustmentAmount { get; set; }

        public string AccountsReceivableAccount { get; set; }
        public string GLAccountNumber { get; set; }

        public string Memo { get; set; }

        public string CustomerExtAccountingID { get; set; }

        public string QuickBooksClassName { get; set; }

        public QuickBooksCustomerAdjustment()
        {
            MessagePrefix = "JournalEntry";
            Key = new TransactionKey();
        }

        /// <summary>
        /// Reads only the first debit and the first credit line. If both exist, the credit line's
        /// values overwrite the debit line's. Worked example: a serialized -25 puts the receivables
        /// account and EntityRef on the debit line. Reading back, the debit line gives -25, and the
        /// credit line, which has no EntityRef, gives -(25) = -25, so the two agree.
        /// </summary>
        public override void DeserializeQBPayload(XmlElement requestElement, decimal qbXmlVersion, bool isOnlineEdition)
        {
            //  Get the foreign keys
            Key.ReadXml(requestElement);
           
            TransactionDate = Utility.TextToDateTime(Utility.ReadQBXmlNode(requestElement, TagNames.TransactionDate)).GetValueOrDefault();
            ReferenceNumber = Utility.ReadQBXmlNode(requestElement, TagNames.ReferenceNumber);

            var debitLines = requestElement.GetElementsByTagName(JournalDebitLine.RootTagName);
            if (debitLines.Count > 0)
            {
                JournalDebitLine debitLine = new JournalDebitLine();
                debitLine.DeserializeQBPayload(debitLines[0] as XmlElement, qbXmlVersion, isOnlineEdition);
                // The amount read back is always non-negative, so the sign used when sending is
                // restored from which side carries the receivables account.
                AdjustmentAmount = debitLine.IsAccountsReceivable ? -debitLine.AdjustmentAmount : debitLine.AdjustmentAmount;
                Memo = debitLine.Memo;
                QuickBooksClassName = debitLine.ClassName;
                if( debitLine.IsAccountsReceivable )
                {
                    AccountsReceivableAccount = debitLine.AccountNumber;
                    CustomerExtAccountingID = debitLine.EntityName;
                }
                else
                {
                    GLAccountNumber = debitLine.AccountNumber;
                }
            }

            var creditLines = requestElement.GetElementsByTagName(JournalCreditLine.RootTagName);
            if (creditLines.Count > 0)
            {
                JournalCreditLine creditLine = new JournalCreditLine();
                creditLine.DeserializeQBPayload(creditLines[0] as XmlElement, qbXmlVersion, isOnlineEdition);
                // Mirror of the debit rule. A credit line with an entity means a positive
                // adjustment, and one without an entity means a negative adjustment.
                AdjustmentAmount = creditLine.IsAccountsReceivable ? creditLine.AdjustmentAmount : -creditLine.AdjustmentAmount;
                Memo = creditLine.Memo;
                QuickBooksClassName = creditLine.ClassName;
                if( creditLine.IsAccountsReceivable )
                {
                    AccountsReceivableAccount = creditLine.AccountNumber;
                    CustomerExtAccountingID = creditLine.EntityName;
                }
                else
                {
                    GLAccountNumber = creditLine.AccountNumber;
                }
            }
        }

        /// <summary>
        /// Builds the journal lines from the flat properties on every call, so nothing from earlier
        /// line objects carries over.
        /// </summary>
        public override void SerializeQBPayload(XmlDocument doc, XmlElement request, decimal qbXmlVersion, bool isOnlineEdition)
        {
            //  Set foreign keys
            Key.WriteXmlNoTimestamps(doc, request, qbXmlVersion);

            Utility.WriteQBXmlNode(doc, request, TagNames.TransactionDate, Utility.ToQBDate(TransactionDate));
            // RefNumber limit is 20 characters online and 11 on desktop.
            Utility.WriteQBXmlNode(doc, request, TagNames.ReferenceNumber, Utility.TruncateString(ReferenceNumber, isOnlineEdition ? 20 : 11));

            // Both lines start with the same amount, memo and class. The branch below only decides
            // which line gets the receivables account and customer and which gets the GL account.
            JournalDebitLine debitLine = new JournalDebitLine { AdjustmentAmount = AdjustmentAmount, Memo = Memo, ClassName = QuickBooksClassName };
            JournalCreditLine creditLine = new JournalCreditLine { AdjustmentAmount = AdjustmentAmount, Memo = Memo, ClassName = QuickBooksClassName };

            //  To create a *credit* Customer Adjustment in QuickBooks, set the GLAccount member variable in the JournalCreditLine class
            //  and set the AccountsReceivableAccount member variable of the JournalDebitLine class.  JournalDebitLine and JournalCreditLine classes 
            //  are created for more logical parameter passing and readablity in the code.  The debit or a credit isn't relevant in the code.

            if (AdjustmentAmount > 0) // Positive is a Debit Customer Balance Adjustment in QuickBooks
            {
                // For a positive amount such as 40, the credit line gets the receivables account
                // and customer, the debit line gets the GL account, and both write "40.00".
                creditLine.IsAccountsReceivable = true;
                creditLine.AccountNumber = AccountsReceivableAccount;
                creditLine.EntityName = CustomerExtAccountingID;

                debitLine.AccountNumber = GLAccountNumber;
            }
            else  // Negative is a Credit Customer Balance Adjustment in QuickBooks
            {
                // Zero also takes this branch, so a 0 adjustment puts the receivables account on
                // the debit side and writes "0.00" on both lines.
                debitLine.IsAccountsReceivable = true;
                debitLine.AccountNumber = AccountsReceivableAccount;
                debitLine.EntityName = CustomerExtAccountingID;

                creditLine.AccountNumber = GLAccountNumber;
            }

            // Each call appends its own line element to request, so the debit line always comes
            // before the credit line in the output.
            debitLine.SerializeQBPayload(doc, request, qbXmlVersion, isOnlineEdition);
            creditLine.SerializeQBPayload(doc, request, qbXmlVersion, isOnlineEdition);
        }
    }
}
