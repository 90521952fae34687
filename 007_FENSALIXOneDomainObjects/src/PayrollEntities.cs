using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using FENSALIX.Framework.Xml;
using FENSALIX.Framework;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Outcome of a pay period change: a result code, plus the new timestamp only on success.
    /// </summary>
    public sealed class ChangePayPeriodResult : XmlConvertableBase
    {
        #region XML Tags

        /// <summary>
        /// Names of the XML elements used when converting to/from XML.
        /// </summary>
        private class XmlTag
        {
            /// <summary>
            /// The root tag name.
            /// </summary>
            public const string Root = "changePayPeriodResult";

            /// <summary>
            /// The new pay period time stamp if the pay period was changed successfully.
            /// </summary>
            public const string UpdatedPayPeriodTimestamp = "payPeriodTimestamp";

            /// <summary>
            /// The change pay period result code.
            /// </summary>
            public const string PayPeriodChangeResultCode = "resultCode";
        } //End of XmlTag

        #endregion

        #region Fields

        /// <summary>
        /// New time stamp for the updated pay period upon successful completion.
        /// </summary>
        private ulong? _updatedPayPeriodTimestamp;

        /// <summary>
        /// Result of the Change Pay Period Request.
        /// </summary>
        private PayPeriodChangeResultCode _payPeriodChangeResultCode;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new ChangePayPeriodResult instance
        /// </summary>
        /// <remarks>Required for deserialization</remarks>
        public ChangePayPeriodResult()
        {
        }

        /// <summary>
        /// Constructs a ChangePayPeriodResult instance with an indication of what result occurred
        /// and no corresponding updated pay period time stamp.
        /// </summary>
        /// <param name="payPeriodChangeResultCode">The change pay period result code</param>
        public ChangePayPeriodResult(DomainObjects.PayPeriodChangeResultCode payPeriodChangeResultCode)
        {
            // Success is reserved for the timestamp constructor, so a success result always
            // carries a timestamp.
            Asserter.Assert(payPeriodChangeResultCode != DomainObjects.PayPeriodChangeResultCode.Success, "Successful results must use another constructor.");

            UpdatedPayPeriodTimestamp = null;
            PayPeriodChangeResultCode = payPeriodChangeResultCode;
        } //End of constructor ChangePayPeriodResult

        /// <summary>
        /// Constructs a ChangePayPeriodResult instance with notification that the pay period change was successful.
        /// </summary>
        /// <param name="updatedPayPeriodTimestamp">The time stamp of the updated pay period. </param>
        public ChangePayPeriodResult(ulong updatedPayPeriodTimestamp)
        {
            // Only constructor that sets Success; the timestamp is what a caller needs for its
            // next change to this pay period.
            UpdatedPayPeriodTimestamp = updatedPayPeriodTimestamp;
            PayPeriodChangeResultCode = DomainObjects.PayPeriodChangeResultCode.Success;
        } //End of constructor ChangePayPeriodResult

        #endregion

        #region Properties

        /// <summary>
        /// Gets the change pay period result code
        /// </summary>
        public PayPeriodChangeResultCode PayPeriodChangeResultCode
        {
            get { return _payPeriodChangeResultCode; }
            set { _payPeriodChangeResultCode = value; }
        } //End of property PayPeriodChangeResultCode

        /// <summary>
        /// Gets the updated pay period timestamp in unsigned ulong form.
        /// </summary>
        public ulong? UpdatedPayPeriodTimestamp
        {
            get { return _updatedPayPeriodTimestamp; }
            set { _updatedPayPeriodTimestamp = value; }
        } //End of property UpdatedPayPeriodTimestamp

        #endregion

        #region IXMLConvertable methods

        /// <summary>
        /// Gets an XML tag that defines the structure
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Generates a ChangePayPeriodResult object from its XML serialization
        /// </summary>
        /// <param name="xmlReader">the <see cref="XmlReader"/> that holds the object's data</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Code is read before the timestamp, which is the reverse of the field order, and must
            // match WriteXml.
            PayPeriodChangeResultCode = XmlUtility.ReadRequiredElementAsEnumName<DomainObjects.PayPeriodChangeResultCode>(xmlReader, XmlTag.PayPeriodChangeResultCode);
            // Absent on failure results, which leaves the property null.
            UpdatedPayPeriodTimestamp = XmlUtility.ReadOptionalElementAsUInt64(xmlReader, XmlTag.UpdatedPayPeriodTimestamp);
        }

        /// <summary>
        /// Writes the the ChangePayPeriodResult instance to XML
        /// </summary>
        /// <param name="xmlWriter">the <see cref="XmlWriter"/> to hold the serialized data</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.PayPeriodChangeResultCode, PayPeriodChangeResultCode );
            xmlWriter.WriteOptionalElement(XmlTag.UpdatedPayPeriodTimestamp, UpdatedPayPeriodTimestamp);
        } //End of method WriteXml

        #endregion IXMLConvertable methods
    } //End of class ChangePayPeriodResult

    /// <summary>
    /// Outcome of creating a pay period: a result code, an optional display message, and the new
    /// PayPeriod on success.
    /// </summary>
    public sealed class CreatePayPeriodResult : XmlVersionConvertableBase
    {
        #region Constructors

        /// <summary>
        /// Creates a new CreatePayPeriodResult instance
        /// </summary>
        /// <remarks>Required for deserialization</remarks>
        public CreatePayPeriodResult()
        {
        }

        /// <summary>
        /// Constructs a CreatePayPeriodResult instance with an indication of 
        /// what result occurred and no newly created pay period.
        /// </summary>
        /// <param name="payPeriodChangeResultCode">The change pay period result code</param>
        /// <remarks>Should only be called for non-successful, pay period not created results</remarks>
        public CreatePayPeriodResult(DomainObjects.PayPeriodChangeResultCode payPeriodChangeResultCode)
        {
            // Success must go through the PayPeriod constructor so that a successful result always
            // holds a pay period.
            Asserter.Assert(payPeriodChangeResultCode != DomainObjects.PayPeriodChangeResultCode.Success,
                            "Successful results must use another constructor.");

            PayPeriod = null;
            PayPeriodChangeResultCode = payPeriodChangeResultCode;
            OverrideDisplayMessage = null;
        } //End of constructor CreatePayPeriodResult

        /// <summary>
        /// Constructs a CreatePayPeriodResult instance with an indication of 
        /// what result occurred and no newly created pay period.
        /// </summary>
        /// <param name="payPeriodChangeResultCode">The change pay period result code</param>
        /// <param name="overrideDisplayMessage">The message to show the user instead of the default for this result code</param>
        /// <remarks>Should only be called for non-successful, pay period not created results</remarks>
        public CreatePayPeriodResult(DomainObjects.PayPeriodChangeResultCode payPeriodChangeResultCode, string overrideDisplayMessage)
        {
            // This overload does not assert against Success, unlike the single-argument one; the
            // remarks restrict it to failures.
            PayPeriod = null;
            PayPeriodChangeResultCode = payPeriodChangeResultCode;
            OverrideDisplayMessage = overrideDisplayMessage;
        } //End of constructor CreatePayPeriodResult

        /// <summary>
        /// Constructs a CreatePayPeriodResult instance with notification that the pay period was created successfully.
        /// </summary>
        /// <param name="payPeriod">The created Pay Period</param>
        public CreatePayPeriodResult(PayPeriod payPeriod)
        {
            // A success result without a pay period is rejected here.
            Asserter.AssertIsNotNull("PayPeriod", payPeriod);
            PayPeriod = payPeriod;
            PayPeriodChangeResultCode = DomainObjects.PayPeriodChangeResultCode.Success;
        } //End of constructor CreatePayPeriodResult

        #endregion

        #region Properties

        /// <summary>
        /// Gets the change pay period result code
        /// </summary>
        public PayPeriodChangeResultCode PayPeriodChangeResultCode { get; private set; }

        /// <summary>
        /// The message to show the user instead of the default for this result code.
        /// If null or empty the default message should be shown for the result code.
        /// </summary>
        public string OverrideDisplayMessage { get; private set; }

        /// <summary>
        /// Gets the pay period
        /// </summary>
        public PayPeriod PayPeriod { get; private set; }

        #endregion

        #region IXMLConvertable methods

        /// <summary>
        /// Gets an XML tag that defines the structure
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Generates a CreatePayPeriodResult object from its XML serialization
        /// </summary>
        /// <param name="xmlReader">the <see cref="XmlReader"/> that holds the object's data</param>
        /// <param name="versionNumber">the version number of the data being read</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            PayPeriodChangeResultCode = XmlUtility.ReadRequiredElementAsEnumName<PayPeriodChangeResultCode>(xmlReader, XmlTag.PayPeriodChangeResultCode);
            OverrideDisplayMessage = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OverrideDisplayMessage);

            // The pay period is optional, so its presence is detected by peeking at the current
            // element name instead of requiring a tag.
            if (xmlReader.Name == PayPeriod.RootXmlTag)
            {
                PayPeriod = new PayPeriod();
                PayPeriod.ReadFullXml(xmlReader);
            }
        }

        /// <summary>
        /// Writes the the CreatePayPeriodResult instance to XML
        /// </summary>
        /// <param name="xmlWriter">the <see cref="XmlWriter"/> to hold the serialized data</param>
        /// <param name="versionNumber">the version number of the data being written</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.PayPeriodChangeResultCode, PayPeriodChangeResultCode);
            // The override message is sent only to schema version 12 and later.
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.OverrideDisplayMessage, versionNumber, 12, OverrideDisplayMessage);
            if (PayPeriod != null)
            {
                // Written only when present, which matches the name check on read; the version is
                // passed on to the nested paysheets.
                PayPeriod.WriteFullXml(xmlWriter, versionNumber);
            }
        } //End of method WriteXml

        #region XML Tags

        /// <summary>
        /// Names of the XML elements used when converting to/from XML.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The root tag name.
            /// </summary>
            public const string Root = "commitPayPeriodResult";

            /// <summary>
            /// The change pay period result code.
            /// </summary>
            public const string PayPeriodChangeResultCode = "resultCode";

            public const string OverrideDisplayMessage = "overrideDisplayMessage";
        } //End of XmlTag

        #endregion
        #endregion IXMLConvertable methods
    } //End of class CreatePayPeriodResult


    /// <summary>
    /// One payroll period for a repair facility, with its worker and team paysheets.
    /// </summary>
    public sealed class PayPeriod : XmlVersionConvertableBase
    {
        #region Private Constants

        /// <summary>
        /// Strings associated with a payroll as an XML fragment.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "payPeriod";

            public const string ID = "id";

            public const string Status = "status";
            public const string TotalAmount = "totalAmount";
            public const string StartDateTime = "startDateTime";
            public const string EndDateTime = "endDateTime";
            public const string Timestamp = "timestamp";

            public const string WorkerPaysheets = "workerPaysheets";
            public const string TeamPaysheets = "teamPaysheets";
        } //End of class XmlTag

        #endregion

        #region Fields

        /// <summary>
        /// Unique, surrogate key for specifying this object directly in the database
        /// </summary>
        private long _id;

        private RepairFacility _repairFacility;
        private PayPeriodStatus _status;
        private decimal _totalAmount;
        private DateTime _startDateTime;
        private DateTime _endDateTime;
        private ulong _timestamp;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Creates a pay period instance. Should be used solely for deserialization.
        /// Never delete this constructor.
        /// </summary>
        public PayPeriod() { }

        /// <summary>
        /// Creates a pay period instance entirely populated.
        /// </summary>
        public PayPeriod(long payPeriodID, RepairFacility repairFacility, PayPeriodStatus status, decimal totalAmount, DateTime startDateTime, DateTime endDateTime, ulong timestamp)
        {
            ID = payPeriodID;
            RepairFacility = repairFacility;
            Status = status;
            TotalAmount = totalAmount;
            StartDateTime = startDateTime;
            EndDateTime = endDateTime;
            Timestamp = timestamp;
        } //End of constructor

        #endregion

        #region Properties

        /// <summary>
        /// Gets the unique, surrogate key for specifying this object directly in the database
        /// </summary>
        public long ID
        {
            get { return _id; }
            private set { _id = value; }
        }

        /// <summary>
        /// The repair facility that the pay period exist for.
        /// </summary>
        public RepairFacility RepairFacility
        {
            get { return _repairFacility; }
            private set
            {
                Asserter.AssertIsNotNull("RepairFacility", value);
                _repairFacility = value;
            }
        }

        /// <summary>
        /// Gets or sets the status of the pay period
        /// </summary>
        public PayPeriodStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Gets or sets the total amount
        /// </summary>
        public decimal TotalAmount
        {
            get{return _totalAmount;}
            // Rounds to cents, with half away from zero, on every set, including deserialization;
            // for example 10.125 is stored as 10.13 and -10.125 as -10.13.
            set{_totalAmount = Math.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero);}
        }

        /// <summary>
        /// Gets the start date of the pay period
        /// </summary>
        public DateTime StartDateTime
        {
            get { return _startDateTime; }
            private set { _startDateTime = value; }
        }

        /// <summary>
        /// Gets the end date of the pay period
        /// </summary>
        public DateTime EndDateTime
        {
            get { return _endDateTime; }
            private set { _endDateTime = value; }
        }

        /// <summary>
        /// Gets or sets the timestamp of the pay period
        /// </summary>
        public ulong Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        /// <summary>
        /// Worker paysheets in this pay period
        /// </summary>
        public readonly List<WorkerPaysheetInfo> WorkerPaysheets = new List<WorkerPaysheetInfo>();

        /// <summary>
        /// Group paysheets for this pay period
        /// </summary>
        public readonly List<TeamPaysheetInfo> TeamPaysheets = new List<TeamPaysheetInfo>();

        #endregion Properties

        #region IXMLConvertable Members

        public static string RootXmlTag
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return RootXmlTag; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ID);
            Status = XmlUtility.ReadRequiredElementAsEnumName<PayPeriodStatus>(xmlReader, XmlTag.Status);
            TotalAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TotalAmount);
            StartDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.StartDateTime);
            EndDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.EndDateTime);
            Timestamp = XmlUtility.ReadRequiredElementAsUInt64(xmlReader, XmlTag.Timestamp);

            // The facility comes after the scalar fields and before the paysheet lists; this order
            // must match WriteXml.
            RepairFacility = new RepairFacility();
            RepairFacility.ReadFullXml(xmlReader);

            // Worker paysheets are versioned, while team paysheets use the unversioned collection
            // form, and both sides must agree.
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, WorkerPaysheets, XmlTag.WorkerPaysheets);
            CollectionXmlConverter.ReadFullXml(xmlReader, TeamPaysheets, XmlTag.TeamPaysheets);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.ID, ID);
            xmlWriter.WriteRequiredElement(XmlTag.Status, Status);
            xmlWriter.WriteRequiredElement(XmlTag.TotalAmount, TotalAmount);
            // Unspecified mode writes the dates without a time zone offset, so they are kept as
            // the wall-clock date and time.
            xmlWriter.WriteRequiredElement(XmlTag.StartDateTime, StartDateTime, XmlDateTimeSerializationMode.Unspecified);
            xmlWriter.WriteRequiredElement(XmlTag.EndDateTime, EndDateTime, XmlDateTimeSerializationMode.Unspecified);
            xmlWriter.WriteRequiredElement(XmlTag.Timestamp, Timestamp);

            // The facility's setter already asserts non-null, but an instance from the default
            // constructor still has none.
            Asserter.AssertIsNotNull("RepairFacility", RepairFacility);
            RepairFacility.WriteFullXml(xmlWriter, versionNumber);

            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, WorkerPaysheets, XmlTag.WorkerPaysheets);
            CollectionXmlConverter.WriteFullXml(xmlWriter, TeamPaysheets, XmlTag.TeamPaysheets);
        }

        #endregion IXMLConvertable Members
    } //End of class PayPeriod

    /// <summary>
    /// Date range with a display form; ordering considers only the start date.
    /// </summary>
    public sealed class TimePeriod : IComparable
    {
        #region Fields

        private DateTime _startDate;
        private DateTime _endDate;

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public TimePeriod() { }

        /// <summary>
        /// Full constructor
        /// </summary>
        public TimePeriod(DateTime startDate, DateTime endDate)
        {
            _startDate = startDate;
            _endDate = endDate;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the start date
        /// </summary>
        public DateTime StartDate { get { return _startDate; } }

        /// <summary>
        /// Gets the end date
        /// </summary>
        public DateTime EndDate { get { return _endDate; } }

        #endregion

        #region Functions

        /// <summary>
        /// Produces a string from start and end dates
        /// </summary>
        /// <param name="startDate">The start date</param>
        /// <param name="endDate">The end date</param>
        /// <returns>A string of the two dates (ex: 9/9/2008 - 9/12/2008)</returns>
        public static string ToString(DateTime startDate, DateTime endDate)
        {
            // Uses the current culture's short date pattern, so the output varies by locale.
            return string.Format("{0} - {1}", startDate.ToShortDateString(), endDate.ToShortDateString());
        }

        /// <summary>
        /// Produces a display string of this object
        /// </summary>
        /// <returns>A display string of this object</returns>
        public override string ToString()
        {
            return ToString(_startDate, _endDate);
        }

        #endregion

        #region IComparable Members

        public int CompareTo(object obj)
        {
            TimePeriod pay = obj as TimePeriod;
            // Null and non-TimePeriod arguments sort before this instance.
            if (pay == null)
                return 1;

            // Periods with the same start but different ends compare as equal.
            return _startDate.CompareTo(pay.StartDate);
        }

        #endregion
    }
}
