/*
 * Carries a request to save a paysheet against a pay period: the pay period ID, its timestamp, a
 * flag for resetting approval, and the paysheet itself. WriteXml emits the three scalar values as
 * required elements and then the paysheet's full XML. ReadXml consumes them in that same order
 * from a forward-only reader, so the paysheet must come last. Both the four-argument constructor
 * and ReadXml pass the paysheet through a setter that asserts it is not null, while the
 * parameterless constructor leaves it null until ReadXml runs.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;
using System.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// A request path with the appropriate data to create or modify a new paysheet.
    /// If a paysheet already exists at the location specified, it will be overwritten with the provided paysheet.
    /// If a paysheet doesn't exist, a new one will be created with the given data.
    /// </summary>
    public sealed class MT1771Request : XmlConvertableBase
    {
	    #region XmlTag

	    /// <summary>
	    /// Element names: Root is the wrapper element returned by XmlTagRoot, and the others name
	    /// the scalar child elements.
	    /// </summary>
	    private sealed class XmlTag
	    {
		    public const string Root = "mt1771Request";
            public const string PayPeriodID = "payPeriodID";
            public const string PayPeriodTimestamp = "payPeriodTimestamp";
            public const string ResetApprovalFlag = "resetApprovalFlag";
	    }

	    #endregion

        #region Member Variables

        private bool _resetApprovalFlag;
        private long _payPeriodID;
        private ulong _payPeriodTimestamp;
        private PaysheetBase _paysheet;

        #endregion

        #region Constructors

        public MT1771Request()
        {
        }

        /// <summary>
        /// All four values go through the private setters, so a null paysheet fails the assertion
        /// here rather than at write time.
        /// </summary>
        public MT1771Request(long payPeriodID, ulong payPeriodTimestamp, PaysheetBase paysheet, Boolean resetApprovalFlag)
        {
            PayPeriodID = payPeriodID;
            PayPeriodTimestamp = payPeriodTimestamp;
            Paysheet = paysheet;
            ResetApprovalFlag = resetApprovalFlag;
        }

        #endregion

        #region Public Properties

        public long PayPeriodID
        {
            get { return _payPeriodID; }
            private set { _payPeriodID = value; }
        }

        public ulong PayPeriodTimestamp
        {
            get { return _payPeriodTimestamp; }
            private set { _payPeriodTimestamp = value; }
        }

        public PaysheetBase Paysheet
        {
            get { return _paysheet; }
            private set
            {
                Asserter.AssertIsNotNull("Paysheet", value);
                _paysheet = value;
            }
        }

        public Boolean ResetApprovalFlag
        {
            get { return _resetApprovalFlag; }
            private set { _resetApprovalFlag = value; }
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
            PayPeriodID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.PayPeriodID);
            PayPeriodTimestamp = XmlUtility.ReadRequiredElementAsUInt64(xmlReader, XmlTag.PayPeriodTimestamp);
            ResetApprovalFlag = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.ResetApprovalFlag);

            // After the three scalar reads the reader must sit on the paysheet's root element, so
            // a missing or misplaced paysheet is reported here rather than inside the factory.
            Asserter.Assert(xmlReader.Name == PaysheetBase.XmlRootTag, "Paysheet node not found in XML.");

            // ReadOuterXml takes the paysheet element with all its children and moves the reader
            // past it, and the factory builds the PaysheetBase from that markup.
            Paysheet = PaysheetFactory.Create(xmlReader.ReadOuterXml());
        }

        /// <summary>
        /// Writes to the Xml writer
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodID, PayPeriodID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodTimestamp, PayPeriodTimestamp);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ResetApprovalFlag, ResetApprovalFlag);

            // Covers an instance made with the parameterless constructor and never read, where the
            // setter's check never ran.
            Asserter.AssertIsNotNull("Paysheet", Paysheet);
            Paysheet.WriteFullXml(xmlWriter);
        }

        #endregion
    }
}
