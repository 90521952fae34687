using System;

using Xml = FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Represents a request to check a set of timecard session data for overlap with
    /// a session in the database.
    /// </summary>
    public sealed class TimecardCheckOverlappingSessionExistsRequest : Framework.XmlConvertableBase
    {
        #region Fields

        /// <summary>
        /// Passed on to the overlap check together with the worker and time range. The shown code
        /// sets no rule for its value.
        /// </summary>
        private long _timecardSessionID;
        private int _workerID;
        private DateTime _clockInDateTime;
        private DateTime _clockOutDateTime;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TimecardCheckOverlappingSessionExistsRequest"/> class.
        /// </summary>
        public TimecardCheckOverlappingSessionExistsRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimecardCheckOverlappingSessionExistsRequest"/> class.
        /// </summary>
        /// <param name="timecardSessionID">The id of the timecard session to check.</param>
        /// <param name="workerID">The worker id.</param>
        /// <param name="clockInDateTime">The clock in date time.</param>
        /// <param name="clockOutDateTime">The clock out date time.</param>
        public TimecardCheckOverlappingSessionExistsRequest(
            long timecardSessionID, int workerID, DateTime clockInDateTime, DateTime clockOutDateTime)
        {
            // Sets values through the public properties. Those properties do no checking, so this
            // gives the same result as setting the fields directly.
            this.TimecardSessionId = timecardSessionID;
            this.WorkerId = workerID;
            this.ClockInDateTime = clockInDateTime;
            // Neither the constructor nor the setters check that clock-out is after clock-in.
            this.ClockOutDateTime = clockOutDateTime;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the timecard session id.
        /// </summary>
        public long TimecardSessionId
        {
            get { return _timecardSessionID; }
            set { _timecardSessionID = value; }
        }

        /// <summary>
        /// Gets or sets the worker id.
        /// </summary>
        public int WorkerId
        {
            get { return _workerID; }
            set { _workerID = value; }
        }

        /// <summary>
        /// Gets or sets the clock in date time.
        /// </summary>
        public DateTime ClockInDateTime
        {
            get { return _clockInDateTime; }
            set { _clockInDateTime = value; }
        }

        /// <summary>
        /// Gets or sets the clock out date time.
        /// </summary>
        public DateTime ClockOutDateTime
        {
            get { return _clockOutDateTime; }
            set { _clockOutDateTime = value; }
        }

        /// <summary>
        /// Gets the name of the root XML element for this class.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Reads the XML representing this class and populates the current instance from it.
        /// </summary>
        /// <param name="xmlReader">The reader instance that supports reading this object.</param>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // Read as a 64-bit value to match the long field; all four elements are required.
            _timecardSessionID = Xml.XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.TimecardSessionID);
            _workerID = Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.WorkerID);
            _clockInDateTime = Xml.XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ClockInDateTime);
            _clockOutDateTime = Xml.XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ClockOutDateTime);
        }

        /// <summary>
        /// Outputs a full representation of this object (and its childen) into the specified XML writer.
        /// </summary>
        /// <param name="xmlWriter">The writer into which data must be persisted.</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TimecardSessionID, _timecardSessionID);
            Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkerID, _workerID);
            // Written without an explicit date-time serialization mode, unlike the search classes.
            Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClockInDateTime, _clockInDateTime);
            Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClockOutDateTime, _clockOutDateTime);
        }

        #endregion

        /// <summary>
        /// Defines the element and attribute names associated with this object
        /// when it's translated to-or-from XML.
        /// </summary>
        static class XmlTag
        {
            public const string Root = "timecardCheckOverlappingSessionExistsRequest";

            public const string TimecardSessionID = "timecardSessionID";
            public const string WorkerID = "workerID";
            public const string ClockInDateTime = "clockInDateTime";
            public const string ClockOutDateTime = "clockOutDateTime";
        }
    }
}
