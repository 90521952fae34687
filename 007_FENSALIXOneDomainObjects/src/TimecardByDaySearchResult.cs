using System;

using FENSALIX.Framework;
using Xml = FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Represents a single result from a timecard by day search.
    /// </summary>
    public class TimecardByDaySearchResult : XmlConvertableBase
    {
        #region Data Elements

        /// <summary>
        /// Every field is settable only through the constructor or ReadXml, so an instance does not
        /// change after it is built or read.
        /// </summary>
        private bool _isRevised;
        private int _repairFacilityID;
        private string _repairFacilityName;
        private int _workerID;
        private string _employeeName;
        private DateTime _clockInDate;
        private int _punchCount;
        /// <summary>
        /// Null when no total exists; this is the only field written as an optional element.
        /// </summary>
        private decimal? _totalHours;
        
        #endregion

        #region Construction

        /// <summary>
        /// Creates a new TimecardByDaySearchResult instance.
        /// </summary>
        public TimecardByDaySearchResult()
        {
        }

        /// <summary>
        /// Creates a new TimecardByDaySearchResult instance.
        /// </summary>
        /// <param name="isRevised">Whether the 1 or more timecard sessions that were used to derive the total hours for the
        /// current instance have been revised.</param>
        /// <param name="repairFacilityID">The unique ID of the repair facility that owns the timecards that contributed to the total hours
        /// for the current instance.</param>
        /// <param name="repairFacilityName">The display name of the repair facility that owns the timecards that contributed to the total hours
        /// for the current instance.</param>
        /// <param name="workerID">The ID of the employee (worker) that owns the timecards that contributed to the total hours
        /// for the current instance.</param>
        /// <param name="employeeName">The display name of the employee that owns the timecards that contributed to the total hours
        /// for the current instance.</param>
        /// <param name="clockInDate">The date (at 00:00) of the date on which the timecards that contributed to the total
        /// hours for the current instance were started.</param>
        /// <param name="punchCount">The number of session punches that contributed to the total hours.</param>
        /// <param name="totalHours">The total number of hours worked by the specified worker on the specified date.</param>
        public TimecardByDaySearchResult(bool isRevised,
                                        int repairFacilityID,
                                        string repairFacilityName,
                                        int workerID,
                                        string employeeName,
                                        DateTime clockInDate,
                                        int punchCount,
                                        decimal? totalHours)
        {
            _isRevised = isRevised;
            _repairFacilityID = repairFacilityID;
            _repairFacilityName = repairFacilityName;
            _workerID = workerID;
            _employeeName = employeeName;
            _clockInDate = clockInDate;
            _punchCount = punchCount;
            _totalHours = totalHours;
        }

        /// <summary>
        /// Gets the name to use for this class' element.
        /// </summary>
        public static string XmlRoot
        {
            // Static, so callers can get the element name without an instance; it returns the same
            // value as XmlTagRoot.
            get { return XmlTag.Root; }
        }
        
        #endregion

        #region Properties

        /// <summary>
        /// Gets whether the 1 or more timecard sessions that were used to derive the total hours for the
        /// current instance have been revised.
        /// </summary>
        public bool IsRevised
        {
            get { return _isRevised; }
        }

        /// <summary>
        /// Gets the unique ID of the repair facility that owns the timecards that contributed to the total hours
        /// for the current instance.
        /// </summary>
        public int RepairFacilityID
        {
            get { return _repairFacilityID; }
        }

        /// <summary>
        /// Gets the display name of the repair facility that owns the timecards that contributed to the total hours
        /// for the current instance.
        /// </summary>
        public string RepairFacilityName
        {
            get { return _repairFacilityName; }
        }

        /// <summary>
        /// Gets the ID of the employee (worker) that owns the timecards that contributed to the total hours
        /// for the current instance.
        /// </summary>
        public int WorkerID
        {
            get { return _workerID; }
        }

        /// <summary>
        /// Gets the display name of the employee that owns the timecards that contributed to the total hours
        /// for the current instance.
        /// </summary>
        public string EmployeeName
        {
            get { return _employeeName; }
        }

        /// <summary>
        /// Gets the date (at 00:00) of the date on which the timecards that contributed to the total
        /// hours for the current instance were started.
        /// </summary>
        public DateTime ClockInDate
        {
            get { return _clockInDate; }
        }

        /// <summary>
        /// Gets the total number of hours worked by the specified worker on the specified date.
        /// </summary>
        public decimal? TotalHours
        {
            get { return _totalHours; }
        }

        /// <summary>
        /// Gets the number of session punches that contributed to the total hours.
        /// </summary>
        public int PunchCount
        {
            get { return _punchCount; }
        }

        #endregion

        #region XmlConvertableBase Members

        /// <summary>
        /// Gets the name of the root XML element for this class.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the XML representing this class and populates the current instance from it.
        /// </summary>
        /// <param name="xmlReader">The reader instance that supports reading this object.</param>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // Elements are read in the order WriteXml writes them, and all except totalHours must
            // be present.
            _isRevised = Xml.XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsRevised);
            _repairFacilityID = Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            _repairFacilityName = Xml.XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairFacilityName);
            _workerID = Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.WorkerID);
            _employeeName = Xml.XmlUtility.ReadRequiredElement(xmlReader, XmlTag.EmployeeName);
            _clockInDate = Xml.XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ClockInDate);
            _punchCount = Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.PunchCount);
            _totalHours = Xml.XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.TotalHours);
        }

        /// <summary>
        /// Outputs a full representation of this object (and its childen) into the specified XML writer.
        /// </summary>
        /// <param name="xmlWriter">The writer into which data must be persisted.</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsRevised, _isRevised);
            Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, _repairFacilityID);
            Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityName, _repairFacilityName);
            Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkerID, _workerID);
            Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EmployeeName, _employeeName);
            // ClockInDate is written with unspecified kind so the calendar date is not shifted by
            // a time-zone conversion. ReadXml does not state a mode.
            Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClockInDate, _clockInDate, System.Xml.XmlDateTimeSerializationMode.Unspecified);
            Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PunchCount, _punchCount);
            Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TotalHours, _totalHours);
        }

        #endregion

        #region XML Tags

        /// <summary>
        /// Defines the element and attribute names associated with this object
        /// when it's translated to-or-from XML.
        /// </summary>
        static class XmlTag
        {
            public const string Root = "timecardByDaySearchResult";

            public const string IsRevised = "isRevised";
            public const string RepairFacilityID = "repairFacilityID";
            public const string RepairFacilityName = "repairFacilityName";
            public const string WorkerID = "workerID";
            public const string EmployeeName = "employeeName";
            public const string ClockInDate = "clockInDate";
            public const string PunchCount = "punchCount";
            public const string TotalHours = "totalHours";
        }

        #endregion
    }
}
