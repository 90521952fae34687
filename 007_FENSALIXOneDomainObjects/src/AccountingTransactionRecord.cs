/*
 * Describes one accounting transaction and serializes it to and from XML. A record holds the item
 * it belongs to, its type, status and date, the exported and recognized amounts, and the session
 * that handled it. It is filled either by the full constructor or by ReadXml; apart from
 * TransactionType, its properties can be set only inside the class. WriteXml tailors its output by
 * version: the recognition number and both amounts go through version-aware helpers, and a
 * WebInvoked session status is written as Completed below version 28. ReadXml reads the elements
 * in the order WriteXml writes them.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;


namespace FENSALIX.One.DomainObjects
{
    #region Class Description
    /// <summary>
    /// Represents a transaction record for accounting.
    /// </summary>
    #endregion Class Description
    public class AccountingTransactionRecord : XmlVersionConvertableBase
    {
        #region XML Definition
        private static class XmlTag
        {
            #region Public Class Data Members
            public const string Root = "accountingTransactionRecord";
            public const string ItemID = "itemID";
            public const string RecognitionNumber = "recognitionNumber";
            public const string ItemName = "itemName";
            public const string TransactionType = "transactionType";
            public const string TransactionStatus = "transactionStatus";
            public const string TransactionDate = "transactionDate";
            public const string ExportedDateTime = "exportedDateTime";
            public const string ExportedAmount = "exportedAmount";
            public const string RecognizedAmount = "recognizedAmount";
            public const string SessionID = "sessionID";
            public const string SessionStatus = "sessionStatus";
            public const string SessionError = "sessionError";
            #endregion Public Class Data Members
        }
        #endregion XML Definition

        #region Construction
        /// <summary>
        /// Leaves every property at its default until ReadXml fills it.
        /// </summary>
        public AccountingTransactionRecord()
        { }

        /// <summary>
        /// Copies each argument into its same-named property without validation, so a null name,
        /// null amounts or null session fields are stored as given.
        /// </summary>
        public AccountingTransactionRecord(
            long itemID,
            byte? recognitionNumber,
            string itemName,
            AccountingTransactionType transactionType,
            AccountingTransactionStatus transactionStatus,
            DateTime transactionDate,
            DateTime? exportedDateTime,
            decimal? exportedAmount,
            decimal? recognizedAmount,
            long? sessionID,
            AccountingSessionStatus? sessionStatus,
            string sessionError)
        {
            ItemID = itemID;
            RecognitionNumber = recognitionNumber;
            ItemName = itemName;
            TransactionType = transactionType;
            TransactionStatus = transactionStatus;
            TransactionDate = transactionDate;
            ExportedDateTime = exportedDateTime;
            ExportedAmount = exportedAmount;
            RecognizedAmount = recognizedAmount;
            SessionID = sessionID;
            SessionStatus = sessionStatus;
            SessionError = sessionError;
        }
        #endregion Construction

        #region Public Properties
        /// <summary>
        /// The only property with a public setter, so callers can change the type after
        /// construction.
        /// </summary>
        public AccountingTransactionType TransactionType { get; set; }
        #endregion Public Properties

        #region Private Properties
        /// <summary>
        /// Public getters with private setters: outside code can set these only through the
        /// constructor or ReadXml.
        /// </summary>
        public long ItemID { get; private set; }
        /// <summary>
        /// Held as a byte, so values range from 0 to 255; null when the element is absent.
        /// </summary>
        public byte? RecognitionNumber { get; private set; }
        public string ItemName { get; private set; }

        public AccountingTransactionStatus TransactionStatus { get; private set; }
        public DateTime TransactionDate { get; private set; }

        public DateTime? ExportedDateTime { get; private set; }
        public decimal? ExportedAmount { get; private set; }
        public decimal? RecognizedAmount { get; private set; }

        // Session properties
        public long? SessionID { get; private set; }
        /// <summary>
        /// Nullable; WriteXml may replace a WebInvoked value here with Completed.
        /// </summary>
        public AccountingSessionStatus? SessionStatus { get; private set; }
        public string SessionError { get; private set; }
        #endregion Private Properties

        #region Overrides
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Transaction type and status are parsed by enum name, matching the Enum casts in
        /// WriteXml. The recognition number and both amounts are read as optional elements and come
        /// back null when missing.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ItemID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ItemID);
            RecognitionNumber = XmlUtility.ReadOptionalElementAsByte(xmlReader, XmlTag.RecognitionNumber);
            ItemName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ItemName);

            TransactionType = XmlUtility.ReadRequiredElementAsEnumName<AccountingTransactionType>(
                xmlReader,
                XmlTag.TransactionType);

            TransactionStatus = XmlUtility.ReadRequiredElementAsEnumName<AccountingTransactionStatus>(
                xmlReader,
                XmlTag.TransactionStatus);

            TransactionDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.TransactionDate);

            ExportedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ExportedDateTime);
            ExportedAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.ExportedAmount);
            RecognizedAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.RecognizedAmount);

            SessionID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.SessionID);
            SessionStatus = XmlUtility.ReadOptionalElementAsEnumName<AccountingSessionStatus>(
                xmlReader,
                XmlTag.SessionStatus);
            SessionError = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SessionError);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ItemID, ItemID);
            // RecognitionNumber and RecognizedAmount pass 12 to the version-aware helper, and
            // ExportedAmount passes 6, each together with the caller's versionNumber.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.RecognitionNumber, versionNumber, 12, RecognitionNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ItemName, ItemName);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TransactionType, (Enum)TransactionType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TransactionStatus, (Enum)TransactionStatus);
            // Unspecified mode writes the date without time-zone information, unlike
            // ExportedDateTime below, which uses the helper's default overload.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TransactionDate, TransactionDate, XmlDateTimeSerializationMode.Unspecified);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ExportedDateTime, ExportedDateTime);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.ExportedAmount, versionNumber, 6, ExportedAmount);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.RecognizedAmount, versionNumber, 12, RecognizedAmount);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SessionID, SessionID);

            // Example: a record with status WebInvoked written at version 27 emits Completed and
            // keeps Completed in SessionStatus afterwards. At version 28 or above, WebInvoked is
            // written unchanged. A null status skips the branch.
            if (SessionStatus != null && SessionStatus == AccountingSessionStatus.WebInvoked && versionNumber < 28)
            {
                SessionStatus = AccountingSessionStatus.Completed;
            }

            // Casting the nullable to Enum boxes it, so a null status reaches the helper as a null
            // reference.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SessionStatus, (Enum)SessionStatus);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SessionError, SessionError);
        }
        #endregion Overrides
    }
}
