/*
 * Holds one paysheet row returned by a search and converts it to and from XML. The row covers its
 * pay period, facility, hour and amount totals, status and approval. An instance is either built
 * with the thirteen-argument constructor or created empty and filled by ReadXml, and both paths
 * assign through the same property setters. Only PayPeriodTimestamp and IsApproved have public
 * setters. The setters for RepairFacilityName and DisplayName run an Asserter check before
 * storing. WriteXml emits the thirteen required elements in the order ReadXml expects.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System;
using System.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Holds the paysheet search results.
    /// </summary>
    public sealed class PaysheetSearchResult : XmlConvertableBase
    {
        #region Nested Types

        /// <summary>
        /// These constants list paysheetID before payPeriodID, but ReadXml and WriteXml set the
        /// real element order, and both handle payPeriodID first.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "paysheetSearchResult";

            public const string PaysheetID = "paysheetID";
            public const string PayPeriodID = "payPeriodID";
            public const string PayPeriodTimestamp = "payPeriodTimestamp";
            public const string RepairFacilityID = "repairFacilityID";
            public const string RepairFacilityName = "repairFacilityName";
            public const string DisplayName = "displayName";
            public const string PaysheetTotalTimecardHours = "paysheetTotalTimecardHours";
            public const string PaysheetTotalAssignmentHours = "paysheetTotalAssignmentHours";
            public const string PaysheetTotalAmount = "paysheetTotalAmount";
            /// <summary>
            /// Named payPeriodStatusID here, while PayPeriodSearchResult stores its status under
            /// status. Code that reads one class's XML cannot look for the other's element name.
            /// </summary>
            public const string PayPeriodStatusID = "payPeriodStatusID";
            public const string IsApproved = "isApproved";
            public const string StartDate = "startDate";
            public const string EndDate = "endDate";
        }

        #endregion Nested Types

        #region Fields

        private long _payPeriodID;
        private long _paysheetID;
        /// <summary>
        /// This is an unsigned 64-bit value, handled by the UInt64 read helper rather than the
        /// Int64 one used for the two IDs.
        /// </summary>
        private ulong _payPeriodTimestamp;
        private int _repairFacilityID;
        private string _repairFacilityName;
        private string _displayName;
        private decimal _paysheetTotalTimecardHours;
        private decimal _paysheetTotalAssignmentHours;
        private decimal _paysheetTotalAmount;
        private PayPeriodStatus _payPeriodStatus;
        private bool _isApproved;
        private DateTime _startDate;
        private DateTime _endDate;

        #endregion Fields

        #region Contructors, Factory Methods

        /// <summary>
        /// Leaves every field at its default until ReadXml assigns it. The two string fields stay
        /// null and skip the Asserter check until then.
        /// </summary>
        public PaysheetSearchResult()
        {
        }

        /// <summary>
        /// The parameter order differs from both the field order and the XmlTag order. payPeriodID
        /// comes before paysheetID, and both are long, so swapping these two arguments would
        /// compile without any error.
        /// </summary>
        public PaysheetSearchResult(long payPeriodID, long paysheetID, ulong payPeriodTimestamp, int repairFacilityID, string repairFacilityName, string displayName,
            decimal paysheetTotalTimecardHours, decimal paysheetTotalAssignmentHours, decimal paysheetTotalAmount,
            PayPeriodStatus payPeriodStatus, bool isApproved, DateTime startDate, DateTime endDate)
        {
            this.PayPeriodID = payPeriodID;
            this.PaysheetID = paysheetID;
            this.PayPeriodTimestamp = payPeriodTimestamp;
            this.RepairFacilityID = repairFacilityID;
            this.RepairFacilityName = repairFacilityName;
            this.DisplayName = displayName;
            this.PaysheetTotalTimecardHours = paysheetTotalTimecardHours;
            this.PaysheetTotalAssignmentHours = paysheetTotalAssignmentHours;
            this.PaysheetTotalAmount = paysheetTotalAmount;
            this.PayPeriodStatus = payPeriodStatus;
            this.IsApproved = isApproved;
            this.StartDate = startDate;
            this.EndDate = endDate;
        }

        #endregion Contructors, Factory Methods

        #region Properties

        public long PayPeriodID
        {
            get { return _payPeriodID; }
            private set { _payPeriodID = value; }
        }

        public long PaysheetID
        {
            get { return _paysheetID; }
            private set { _paysheetID = value; }
        }

        public ulong PayPeriodTimestamp
        {
            get { return _payPeriodTimestamp; }
            // One of only two public setters, along with IsApproved. Every other property can
            // change only inside this class.
            set { _payPeriodTimestamp = value; }
        }

        public int RepairFacilityID
        {
            get { return _repairFacilityID; }
            private set { _repairFacilityID = value; }
        }

        public string RepairFacilityName
        {
            get { return _repairFacilityName; }
            private set
            {
                // Runs on every assignment, whether from the constructor or from ReadXml. A name
                // read from XML is therefore checked the same way as one passed in, using the
                // arguments 1, 50 and false.
                Asserter.AssertIsValidString("RepairFacilityName", value, 1, 50, false);
                _repairFacilityName = value;
            }
        }

        public string DisplayName
        {
            get { return _displayName; }
            private set 
            {
                // Uses the same Asserter call and arguments as RepairFacilityName, so both strings
                // are held to one rule.
                Asserter.AssertIsValidString("DisplayName", value, 1, 50, false);
                _displayName = value;
            }
        }

        /// <summary>
        /// Timecard hours, assignment hours and the total amount are three separate decimals.
        /// Nothing rounds them or relates them to one another.
        /// </summary>
        public decimal PaysheetTotalTimecardHours
        {
            get { return _paysheetTotalTimecardHours; }
            private set { _paysheetTotalTimecardHours = value; }
        }

        public decimal PaysheetTotalAssignmentHours
        {
            get { return _paysheetTotalAssignmentHours; }
            private set { _paysheetTotalAssignmentHours = value; }
        }

        public decimal PaysheetTotalAmount
        {
            get { return _paysheetTotalAmount; }
            private set { _paysheetTotalAmount = value; }
        }

        public PayPeriodStatus PayPeriodStatus
        {
            get { return _payPeriodStatus; }
            private set { _payPeriodStatus = value; }
        }

        public bool IsApproved
        {
            get { return _isApproved ; }
            // The setter is public, so approval can change after construction without rebuilding
            // the object.
            set { _isApproved = value; }
        }

        public DateTime StartDate
        {
            get { return _startDate; }
            private set { _startDate = value; }
        }

        public DateTime EndDate
        {
            get { return _endDate; }
            private set { _endDate = value; }
        }

        #endregion Properties

        #region XmlConvertableBase

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Assigns through the private setters, so the two Asserter checks run during reading.
        /// Elements are read in the order WriteXml writes them, starting with payPeriodID.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            this.PayPeriodID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.PayPeriodID);
            this.PaysheetID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.PaysheetID);
            this.PayPeriodTimestamp = XmlUtility.ReadRequiredElementAsUInt64(xmlReader, XmlTag.PayPeriodTimestamp);
            this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            this.RepairFacilityName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairFacilityName);
            this.DisplayName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DisplayName);
            this.PaysheetTotalTimecardHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.PaysheetTotalTimecardHours);
            this.PaysheetTotalAssignmentHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.PaysheetTotalAssignmentHours);
            this.PaysheetTotalAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.PaysheetTotalAmount);
            // The status is read through the enum-name helper from the payPeriodStatusID element,
            // matching how WriteXml passes the enum value.
            this.PayPeriodStatus = XmlUtility.ReadRequiredElementAsEnumName<PayPeriodStatus>(xmlReader, XmlTag.PayPeriodStatusID);
            this.IsApproved = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsApproved);
            this.StartDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.StartDate);
            this.EndDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.EndDate);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodID, this.PayPeriodID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PaysheetID, this.PaysheetID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodTimestamp, this.PayPeriodTimestamp);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityName, this.RepairFacilityName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DisplayName, this.DisplayName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PaysheetTotalTimecardHours, this.PaysheetTotalTimecardHours);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PaysheetTotalAssignmentHours, this.PaysheetTotalAssignmentHours);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PaysheetTotalAmount, this.PaysheetTotalAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodStatusID, this.PayPeriodStatus);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsApproved, this.IsApproved);
            // Start and end dates use XmlDateTimeSerializationMode.Unspecified, as in the pay
            // period classes. ReadXml reads them back with no mode argument.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.StartDate, this.StartDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EndDate, this.EndDate, XmlDateTimeSerializationMode.Unspecified);
        }

        #endregion XmlConvertableBase
    }
}
