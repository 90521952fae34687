namespace FENSALIX.One.DomainObjects
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// The request containing the information needed to evaluate confirmation successes
    /// </summary>
    public sealed class MT3020Request : XmlConvertableBase
    {
        /// <summary>
        /// The server global accounting session ID
        /// </summary>
        private long _accountingSessionID;

        /// <summary>
        /// A description of the error encountered by the session
        /// </summary>
        private string _sessionError;

        /// <summary>
        /// The confirmations to perform on the host system
        /// </summary>
        private ICollection<AccountingExportConfirmation> _confirmations;

        /// <summary>
        /// The accounting session's status
        /// </summary>
        private AccountingSessionStatus _sessionStatus = AccountingSessionStatus.Running;

        /// <summary>
        /// Creates an instance of MT3020Request used during de/serialization
        /// </summary>
        public MT3020Request()
        {
            // The list is created up front because ReadXml adds confirmations into this collection
            // rather than assigning a new one.
            this._confirmations = new List<AccountingExportConfirmation>();
        }


        /// <summary>
        /// Creates an instance of an MT3020Request using the provided parameters.
        /// </summary>
        /// <param name="accountingSessionID">
        /// The server global accounting session ID associated with these confirmations
        /// </param>
        /// <param name="confirmations">The confirmations to perform on the host system</param>
        public MT3020Request(long accountingSessionID, ICollection<AccountingExportConfirmation> confirmations)
        {
            this._accountingSessionID = accountingSessionID;
            // A null confirmation collection becomes an empty one, so WriteXml always has
            // something to write.
            this._confirmations = confirmations ?? new List<AccountingExportConfirmation>();
        }


        /// <summary>
        /// Creates an instance of an MT3020Request using the provided parameters.
        /// </summary>
        /// <param name="accountingSessionID">
        /// The server global accounting session ID associated with these confirmations
        /// </param>
        /// <param name="confirmations">The confirmations to perform on the host system</param>
        /// <param name="sessionStatus">The accounting session's status</param>
        /// <param name="sessionError">A description of the error encountered if the session status is not Success</param>
        public MT3020Request(long accountingSessionID, ICollection<AccountingExportConfirmation> confirmations, 
            AccountingSessionStatus sessionStatus, String sessionError)
            : this(accountingSessionID, confirmations)
        {
            // When the two-argument constructor is used, the status keeps its field default of
            // Running and the error stays null.
            this._sessionStatus = sessionStatus;
            this._sessionError = sessionError;
        }

        /// <summary>
        /// The server global accounting session ID associated with these confirmations
        /// </summary>
        public long AccountingSessionID
        {
            get { return this._accountingSessionID; }
        }

        /// <summary>
        /// The confirmations to perform on the host system
        /// </summary>
        public ICollection<AccountingExportConfirmation> Confirmations
        {
            get { return this._confirmations; }
        }

        /// <summary>
        /// Gets the accounting session's status
        /// </summary>
        public AccountingSessionStatus SessionStatus
        {
            get { return this._sessionStatus; }
        }

        /// <summary>
        /// Gets a description of the error encountered if the accounting session's status is not Success
        /// </summary>
        public string SessionError
        {
            get { return this._sessionError; }
        }
        
        /// <summary>
        /// Gets the root xml tag when de/serializing the object.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the object from an xml stream.
        /// </summary>
        /// <param name="xmlReader">The xml reader.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The session ID and status are required elements and must be present in the stream.
            // This message is not versioned, so its layout is fixed.
            this._accountingSessionID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.AccountingSessionID);
            // The status travels as its numeric ID, matching the int cast in WriteXml. Renumbering
            // the enum members therefore changes what a received value means.
            this._sessionStatus = XmlUtility.ReadRequiredElementAsEnumID<AccountingSessionStatus>(xmlReader, XmlTag.SessionStatus);
            // The session error is optional and comes back null when absent.
            this._sessionError = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SessionError);
            CollectionXmlConverter.ReadFullXml(xmlReader, this._confirmations, XmlTag.Confirmations);
        }


        /// <summary>
        /// Writes the object contents to an xml stream.
        /// </summary>
        /// <param name="xmlWriter">The xml writer.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountingSessionID, this._accountingSessionID);
            // The status is cast to int so that it is written as an ID, which is the form ReadXml
            // expects.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SessionStatus, (int)this._sessionStatus);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SessionError, this._sessionError);
            CollectionXmlConverter.WriteFullXml(xmlWriter, this._confirmations, XmlTag.Confirmations);
        }


        /// <summary>
        /// Contains the names of the xml reader/writer tags
        /// </summary>
        sealed class XmlTag
        {
            public const string Root = "mt3020Request";
            /// <summary>
            /// The wire tag is "sessionID", shared with the other accounting messages.
            /// </summary>
            public const string AccountingSessionID = "sessionID";            
            public const string SessionStatus = "sessionStatus";            
            public const string SessionError = "sessionError";
            public const string Confirmations = "confirmations";
        }
    }
}
