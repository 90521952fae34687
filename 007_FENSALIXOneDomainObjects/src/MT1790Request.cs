/*
 * Request that identifies a pay period by ID and timestamp and names one abstract worker, carrying
 * no paysheet. It derives from the unversioned base, so ReadXml and WriteXml take no version
 * number. Both handle the same three required elements in the same order: payPeriodID,
 * payPeriodTimestamp, abstractWorkerID.
 */
using System;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1790Request : XmlConvertableBase
    {
        #region XmlTag

        /// <summary>
        /// Element names: Root is returned through XmlTagRoot as the wrapper element.
        /// </summary>
        private sealed class XmlTag
        {
            public const string Root = "mt1790Request";
            public const string PayPeriodID = "payPeriodID";
            public const string PayPeriodTimestamp = "payPeriodTimestamp";
            public const string AbstractWorkerID = "abstractWorkerID";
        }

        #endregion

        #region Member Variables

        /// <summary>
        /// Backing fields for the properties below, holding 0 until the three-argument constructor
        /// or ReadXml sets them.
        /// </summary>
        private long _payPeriodID;
        private ulong _payPeriodTimestamp;
        private int _abstractWorkerID;

        #endregion

        #region Constructors

        public MT1790Request()
        {
        }

        /// <summary>
        /// No value here is checked, so 0 or negative IDs pass through unchanged.
        /// </summary>
        public MT1790Request(long payPeriodID, ulong payPeriodTimestamp, int abstractWorkerID)
        {
            PayPeriodID = payPeriodID;
            PayPeriodTimestamp = payPeriodTimestamp;
            AbstractWorkerID = abstractWorkerID;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Assume the payperiod id is retrieved from the user session.
        /// </summary>
        public long PayPeriodID
        {
            get { return _payPeriodID; }
            private set { _payPeriodID = value; }
        }

        /// <summary>
        /// Payperiod timestamp used for out of sync check.
        /// </summary>
        public ulong PayPeriodTimestamp
        {
            get { return _payPeriodTimestamp; }
            private set { _payPeriodTimestamp = value; }
        }
        /// <summary>
        /// Worker associated with the paysheet to be modified.
        /// </summary>
        public Int32 AbstractWorkerID
        {
            get { return _abstractWorkerID; }
            private set { _abstractWorkerID = value; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Reads from the Xml Reader
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The read order must match WriteXml, since the reader moves forward only.
            PayPeriodID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.PayPeriodID);
            PayPeriodTimestamp = XmlUtility.ReadRequiredElementAsUInt64(xmlReader, XmlTag.PayPeriodTimestamp);
            AbstractWorkerID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.AbstractWorkerID);
        }

        /// <summary>
        /// Writes to the Xml writer
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The worker ID is written last, so any element added here needs a matching read at
            // the same point in ReadXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodID, PayPeriodID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodTimestamp, PayPeriodTimestamp);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AbstractWorkerID, AbstractWorkerID);
        }

        #endregion
    }
}
