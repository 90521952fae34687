namespace FENSALIX.One.DomainObjects
{
    #region Imports...

    using System;
    using System.Xml;
    
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    #endregion

    /// <summary>
    /// Contains all the information required to approve/unapprove a paysheet.
    /// </summary>
    public sealed class MT1760Request : XmlConvertableBase
    {
        /// <summary>
        /// This class contains the XML tags for this class
        /// </summary>
        sealed class XmlTag
        {
            /// <summary>
            /// These tag names must match the server's element names exactly.
            /// </summary>
            public const string Root = "mt1760Request";
            public const string PayPeriodID = "payPeriodID";
            public const string PaysheetID = "paysheetID";
            public const string PayPeriodTimestamp = "payPeriodTimestamp";
            public const string IsApproved = "isApproved";
        }

        #region Construction ...

        /// <summary>
        /// Used by the XML framework; the IDs are 0 and IsApproved is false until ReadXml runs.
        /// </summary>
        public MT1760Request() {}

        /// <summary>
        /// Creates a new instance of the <see cref="MT1760Request" /> class.
        /// </summary>
        /// <param name="payPeriodID"> the pay period ID to register. </param>
        /// <param name="paysheetID"> the paysheet ID to approve/ unaprove. </param>
        /// <param name="payPeriodTimestamp"> the time stamp of the pay period to register. </param>
        /// <param name="isApproved">whether or not the pay period has to be approved or unapproved.</param>
        public MT1760Request(Int64 payPeriodID, Int64 paysheetID, UInt64 payPeriodTimestamp, Boolean isApproved)
        {
            PayPeriodID = payPeriodID;
            PaysheetID = paysheetID;
            PayPeriodTimestamp = payPeriodTimestamp;
            IsApproved = isApproved;
        }
        #endregion

        #region Data properties...

        /// <summary>
        /// Gets the pay period ID to register.
        /// </summary>
        public Int64 PayPeriodID
        {
            get { return _payPeriodID; }
            private set { _payPeriodID = value; }
        }

        /// <summary>
        /// Gets the paysheet ID to approve/unapprove.
        /// </summary>
        public Int64 PaysheetID
        {
            get { return _paysheetID; }
            private set { _paysheetID = value; }
        }

        /// <summary>
        /// Gets the time stamp of the pay period to register.
        /// </summary>
        public UInt64 PayPeriodTimestamp
        {
            get { return _payPeriodTimestamp; }
            private set { _payPeriodTimestamp = value; }
        }

        /// <summary>
        /// Gets the whether or not the pay period has to be approved or unapproved.
        /// </summary>
        public Boolean IsApproved
        {
            get { return _isApproved; }
            private set { _isApproved = value; }
        }

        #endregion

        #region XML Reading...

        /// <summary>
        /// Gets the string containing the roots XML
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads in all of the objects data from the given xml reader.
        /// </summary>
        /// <param name="xmlReader"> the reader to extract the data from </param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The elements are read in the order pay period ID, paysheet ID, timestamp, then
            // isApproved, and WriteXml uses the same sequence.
            PayPeriodID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.PayPeriodID);
            PaysheetID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.PaysheetID);
            PayPeriodTimestamp = XmlUtility.ReadRequiredElementAsUInt64(xmlReader, XmlTag.PayPeriodTimestamp);
            // The approval flag is read as an XML boolean.
            IsApproved = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsApproved);
        }

        /// <summary>
        /// Writes all of the objects data to the given xml writer.
        /// </summary>
        /// <param name="xmlWriter"> xmlWriter to write data to </param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The write order must mirror ReadXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodID, PayPeriodID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PaysheetID, PaysheetID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodTimestamp, PayPeriodTimestamp);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsApproved, IsApproved);
        }

        #endregion
        
        #region Data members...

        /// <summary>
        /// Holds the pay period ID to register.
        /// </summary>
        private Int64 _payPeriodID;

        /// <summary>
        /// Holds the paysheet ID to approve/unaprove.
        /// </summary>
        private Int64 _paysheetID;

        /// <summary>
        /// Holds the time stamp of the pay period to register.
        /// </summary>
        private UInt64 _payPeriodTimestamp;

        /// <summary>
        /// Holds bool that tells whether or not the pay period has to be approved or unapproved.
        /// </summary>
        private Boolean _isApproved;
        #endregion

    }
}
