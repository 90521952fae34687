using System;

using FENSALIX.Framework.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    #region XmlSchemaVersion

    // Schema version 1.0. The element order in ReadXml and WriteXml must stay in step with each
    // other.
    [XmlSchemaVersionAttribute(1.0)]
    #endregion

    /// <summary>
    /// UserSessionTimeout object class.
    /// </summary>
    [Serializable]
    public class UserSessionTimeout : XmlVersionConvertableBase, IReferenceData
    {
        #region Fields (5) 

        // Xml Properties
        #region XML properties

        /// <summary>
        /// The timeout minutes
        /// </summary>
        public Int32 TimeoutMinutes { get; set; }

        /// <summary>
        /// The inactive minutes
        /// </summary>
        public Int32 InactiveMinutes { get; set; }

        /// <summary>
        /// The timer seconds
        /// </summary>
        public Int32 TimerSeconds { get; set; }

        /// <summary>
        /// The window start time
        /// </summary>
        public TimeSpan? WindowStartTime { get; set; }

        /// <summary>
        /// The window end time
        /// </summary>
        public TimeSpan? WindowEndTime { get; set; }

        /// <summary>
        /// The mod user ID
        /// </summary>
        public Boolean ModUserID { get; set; }

        /// <summary>
        /// The modified date time
        /// </summary>
        public DateTime ModifiedDateTime { get; set; }

        #endregion

        #endregion Fields 

        #region Constructors (2) 

        /// <summary>
        /// Initializes a new instance of the <see cref="UserSessionTimeout" /> class.
        /// </summary>
        public UserSessionTimeout()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserSessionTimeout" /> class.
        /// </summary>
        /// <param name="timeoutMinutes">The timeout minutes</param>
        /// <param name="inactiveMinutes">The inactive minutes</param>
        /// <param name="timerSeconds">The timer seconds</param>
        /// <param name="windowStartTime">The window start time</param>
        /// <param name="windowEndTime">The window end time</param>
        /// <param name="modUserID">The mod user ID</param>
        /// <param name="modifiedDateTime">The modified date time</param>
        public UserSessionTimeout(
            Int32 timeoutMinutes,
            Int32 inactiveMinutes,
            Int32 timerSeconds,
            TimeSpan? windowStartTime,
            TimeSpan? windowEndTime,
            Boolean modUserID,
            DateTime modifiedDateTime)

        {
            // Values are stored as given, with no range or window-order checks.
            this.TimeoutMinutes = timeoutMinutes;
            this.InactiveMinutes = inactiveMinutes;
            this.TimerSeconds = timerSeconds;
            this.WindowStartTime = windowStartTime;
            this.WindowEndTime = windowEndTime;
            this.ModUserID = modUserID;
            this.ModifiedDateTime = modifiedDateTime;
        }

        #endregion Constructors

        #region IXmlConvertable Members

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Read order must match WriteXml exactly. The window times are optional and come back null
        /// when absent.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader, Int32 versionNumber)
        {
            this.TimeoutMinutes = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.TimeoutMinutes);
            this.InactiveMinutes = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.InactiveMinutes);
            this.TimerSeconds = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.TimerSeconds);
            this.WindowStartTime = XmlUtility.ReadOptionalElementAsTimeSpan(xmlReader, XmlTag.WindowStartTime);
            this.WindowEndTime = XmlUtility.ReadOptionalElementAsTimeSpan(xmlReader, XmlTag.WindowEndTime);
            this.ModUserID = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.ModUserID);
            this.ModifiedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ModifiedDateTime);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, Int32 versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TimeoutMinutes, this.TimeoutMinutes);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InactiveMinutes, this.InactiveMinutes);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TimerSeconds, this.TimerSeconds);
            // Null window times are written as optional elements, which ReadXml turns back into
            // null.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.WindowStartTime, this.WindowStartTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.WindowEndTime, this.WindowEndTime);
            // ModUserID is a Boolean here, and it is written and read as one.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ModUserID, this.ModUserID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ModifiedDateTime, this.ModifiedDateTime);
        }
        #endregion

        #region Xml Tags 

        private class XmlTag
        {
            public const String Root = "userSessionTimeout";
            public const String TimeoutMinutes = "timeoutMinutes";
            public const String InactiveMinutes = "inactiveMinutes";
            public const String TimerSeconds = "timerSeconds";
            public const String WindowStartTime = "windowStartTime";
            public const String WindowEndTime = "windowEndTime";
            public const String ModUserID = "modUserID";
            public const String ModifiedDateTime = "modifiedDateTime";
        }
        #endregion
    }
}
