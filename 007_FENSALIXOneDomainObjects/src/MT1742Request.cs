namespace FENSALIX.One.DomainObjects
{
    #region Imports...

    using System;
    using System.Collections.Generic;
    using System.Xml;
    
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    #endregion

    /// <summary>
    /// Contains all the information required to get other worker's estimates  in a pay period.
    /// </summary>
    public sealed class MT1742Request : XmlConvertableBase
    {
        /// <summary>
        /// This class contains the XML tags for this class
        /// </summary>
        sealed class XmlTag
        {
            /// <summary>
            /// WorkerIDs is the wrapper element and WorkerID is the repeated child, one element per
            /// ID.
            /// </summary>
            public const string Root = "mt1742Request";
            public const string PayPeriodID = "payPeriodID";
            public const string PayPeriodTimestamp = "payPeriodTimestamp";
            public const string WorkerIDs = "workerIDs";
            public const string WorkerID   = "workerID";
        }

        #region Construction ...

        /// <summary>
        /// WorkerIDs stays null until ReadXml assigns a new list.
        /// </summary>
        public MT1742Request() {}

        /// <summary>
        /// Creates a new instance of the <see cref="MT1742Request" /> class.
        /// </summary>
        /// <param name="payPeriodID"> the ID of the pay period to obtain the pay sheet of.</param>
        /// <param name="payPeriodTimestamp"> the time stamp of the pay period to obtain the pay sheet of.</param>
        /// <param name="workerIDs"> the worker IDs. </param>
        public MT1742Request(Int64 payPeriodID, UInt64 payPeriodTimestamp, List<Int32> workerIDs)
        {
            PayPeriodID = payPeriodID;
            PayPeriodTimestamp = payPeriodTimestamp;
            WorkerIDs = workerIDs;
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
        
        /// <summary>
        /// Gets the worker IDs.
        /// </summary>
        public List<Int32> WorkerIDs
        {
            get { return _workerIDs; }
            private set 
            {
                // A null list is rejected here, which ensures that WriteXml has a list to
                // enumerate.
                Asserter.AssertIsNotNull("WorkerIDs", value);
                _workerIDs = value; 
            }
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
            PayPeriodID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.PayPeriodID);
            PayPeriodTimestamp = XmlUtility.ReadRequiredElementAsUInt64(xmlReader, XmlTag.PayPeriodTimestamp);
            // The list is assigned directly to the field, bypassing the asserting setter, and any
            // previous IDs are discarded.
            _workerIDs = new List<int>();
            // An empty wrapper such as <workerIDs/> has no end tag, so the reader only steps past
            // it and the list stays empty.
            if (xmlReader.IsEmptyElement)
            {
                xmlReader.Read();
            }
            else
            {
                xmlReader.ReadStartElement(XmlTag.WorkerIDs);
                // Reads child elements until the current node is no longer a workerID; for
                // example, two children with values 5 and 9 yield the list [5, 9].
                while (xmlReader.Name == XmlTag.WorkerID)
                {
                    WorkerIDs.Add(XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.WorkerID));
                }
                // Consumes the closing </workerIDs> tag so the reader is positioned after the
                // wrapper.
                xmlReader.ReadEndElement();
            }
        }

        /// <summary>
        /// Writes all of the objects data to the given xml writer.
        /// </summary>
        /// <param name="xmlWriter"> xmlWriter to write data to </param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodID, PayPeriodID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodTimestamp, PayPeriodTimestamp);
            // The wrapper is always written, even for an empty list, because ReadXml expects it
            // after the timestamp.
            xmlWriter.WriteStartElement(XmlTag.WorkerIDs);
            foreach (Int32 item in _workerIDs)
            {
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkerID, item);
            }
            xmlWriter.WriteEndElement();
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

        /// <summary>
        /// Holds the worker IDs.
        /// </summary>
        private List<Int32> _workerIDs;
        #endregion
    }
}
