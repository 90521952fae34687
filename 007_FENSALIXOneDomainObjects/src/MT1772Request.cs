using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;
using System.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// A request path with the appropriate data to create or modify a new paysheet even if it will leave the pay period
    /// in a negative amount.
    /// </summary>
    public sealed class MT1772Request : XmlConvertableBase
    {
	    #region XmlTag

	    /// <summary>
	    /// Unlike MT1771Request, this request carries no approval reset flag.
	    /// </summary>
	    private sealed class XmlTag
	    {
		    public const string Root = "mt1772Request";
            public const string PayPeriodID = "payPeriodID";
            public const string PayPeriodTimestamp = "payPeriodTimestamp";
	    }

	    #endregion

        #region Member Variables

        private long _payPeriodID;
        private ulong _payPeriodTimestamp;
        private PaysheetBase _paysheet;

        #endregion

        #region Constructors

        public MT1772Request()
        {
        }

        public MT1772Request(long payPeriodID, ulong payPeriodTimestamp, PaysheetBase paysheet)
        {
            PayPeriodID = payPeriodID;
            PayPeriodTimestamp = payPeriodTimestamp;
            Paysheet = paysheet;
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
        /// Paysheet that is being modified.
        /// </summary>
        public PaysheetBase Paysheet
        {
            get { return _paysheet; }
            // There is no null check here, unlike MT1771Request, so the constructor accepts a null
            // paysheet; WriteXml asserts instead.
            private set
            {
                _paysheet = value;
            }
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
            // Read order must match WriteXml: ID, timestamp, then the paysheet node.
            PayPeriodID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.PayPeriodID);
            PayPeriodTimestamp = XmlUtility.ReadRequiredElementAsUInt64(xmlReader, XmlTag.PayPeriodTimestamp);

            // Read paysheet
            Asserter.Assert(xmlReader.Name == PaysheetBase.XmlRootTag, "Paysheet node not found in XML.");
            // The factory receives the paysheet's full outer XML and builds the concrete paysheet
            // type; the reader then moves past that node.
            Paysheet = PaysheetFactory.Create(xmlReader.ReadOuterXml());
        }

        /// <summary>
        /// Writes to the Xml writer
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodID, PayPeriodID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodTimestamp, PayPeriodTimestamp);
            
            // Write paysheet
            Asserter.AssertIsNotNull("Paysheet", Paysheet);
            // The paysheet is written last, which ReadXml relies on when it expects the paysheet
            // root tag right after the timestamp.
            Paysheet.WriteFullXml(xmlWriter);
        }

        #endregion
    }
}
