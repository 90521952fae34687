namespace FENSALIX.One.DomainObjects
{
    #region Imports...

    using System;
    using System.Xml;
    
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    #endregion

    /// <summary>
    /// Contains all the information required to get the estimates of a pay period.
    /// </summary>
    public sealed class MT1741Request : XmlConvertableBase
    {
        /// <summary>
        /// This class contains the XML tags for this class
        /// </summary>
        sealed class XmlTag
        {
            /// <summary>
            /// These tag names must match the server's element names exactly.
            /// </summary>
            public const string Root = "mt1741Request";
            public const string PayPeriodID = "payPeriodID";
            public const string PayPeriodTimestamp = "payPeriodTimestamp";
        }

        #region Construction ...

        /// <summary>
        /// Used by the XML framework; both values are 0 until ReadXml runs.
        /// </summary>
        public MT1741Request() {}

        /// <summary>
        /// Creates a new instance of the <see cref="MT1741Request" /> class.
        /// </summary>
        /// <param name="payPeriodID"> the ID of the pay period to obtain the pay sheet of.</param>
        /// <param name="payPeriodTimestamp"> the time stamp of the pay period to obtain the pay sheet of.</param>
        public MT1741Request(Int64 payPeriodID, UInt64 payPeriodTimestamp)
        {
            PayPeriodID = payPeriodID;
            PayPeriodTimestamp = payPeriodTimestamp;
        }
        #endregion

        #region Data properties...

        /// <summary>
        /// Gets the ID of the pay period.
        /// </summary>
        public Int64 PayPeriodID
        {
            get { return _payPeriodID; }
            private set { _payPeriodID = value; }
        }

        /// <summary>
        /// Gets the time stamp of the pay period.
        /// </summary>
        public UInt64 PayPeriodTimestamp
        {
            get { return _payPeriodTimestamp; }
            private set { _payPeriodTimestamp = value; }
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
            // The pay period ID is read before the timestamp, matching the order in WriteXml.
            PayPeriodID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.PayPeriodID);
            // The timestamp is read as UInt64, so a negative or fractional value in the XML fails
            // to parse.
            PayPeriodTimestamp = XmlUtility.ReadRequiredElementAsUInt64(xmlReader, XmlTag.PayPeriodTimestamp);
        }

        /// <summary>
        /// Writes all of the objects data to the given xml writer.
        /// </summary>
        /// <param name="xmlWriter"> xmlWriter to write data to </param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The write order must mirror ReadXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodID, PayPeriodID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodTimestamp, PayPeriodTimestamp);
        }

        #endregion
        
        #region Data members...

        /// <summary>
        /// Holds the ID of the pay period.
        /// </summary>
        private Int64 _payPeriodID;

        /// <summary>
        /// Holds the time stamp of the pay period.
        /// </summary>
        private UInt64 _payPeriodTimestamp;
        #endregion

    }
}
