/*
 * Carries application and RSP settings as plain property bags with no behaviour or validation, so
 * property names and types decide how the values map to and from their source. Times appear in
 * different shapes: AutoSendTime is text, while RSP portal times are DateTime values.
 */
using System;

namespace ELVIREN.MeldaZa.Core.Dtos
{
    public class ApplicationSettingsUpdateDto
    {
        public string BigId { get; set; }
        public string ApplicationName { get; set; }
        public bool IsAutoSend { get; set; }
        /// <summary>
        /// Held as a string, so its format is whatever the sender provides; nothing here parses it.
        /// </summary>
        public string AutoSendTime { get; set; }
        public string FilePath { get; set; }
        public string ConnectionString { get; set; }
        public string DatabaseName { get; set; }
        public string ServerName { get; set; }
        public string Ip { get; set; }
        public string Action { get; set; }
        public string CurrentVersion { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Stored as plain text in the object, alongside UserName.
        /// </summary>
        public string Password { get; set; }
        public string ScrapingType { get; set; }
        public bool SendAll { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Two independent flags, so both can be true, or both false, at the same time.
        /// </summary>
        public bool PartialMatchData { get; set; }
        public bool AbsoluteMatchData { get; set; }


    }

    public class RSPScrapSettingUpdateDto
    {
        public string PortalUserName { get; set; }
        public string PortalPassword { get; set; }
        public DateTime PortalSyncTime { get; set; }
        public bool IsStatusReady { get; set; }
        /// <summary>
        /// One DateTime per weekday, matched by a string property per weekday further down; the two
        /// sets are not linked in this class.
        /// </summary>
        public DateTime MondayTime { get; set; }
        public DateTime TuesdayTime { get; set; }
        public DateTime WednesdayTime { get; set; }
        public DateTime ThursdayTime { get; set; }
        public DateTime FridayTime { get; set; }
        public DateTime SaturdayTime { get; set; }
        public DateTime SundayTime { get; set; }
        public bool IsPortalUpdate { get; set; }
        public bool IsPortalAutoLaunch { get; set; }
        public string BigId { get; set; }
        public string ApplicationName { get; set; }
        public string Monday { get; set; }
        public string Tuesday { get; set; }
        public string Wednesday { get; set; }
        public string Thursday { get; set; }
        public string Friday { get; set; }
        public string Saturday { get; set; }
        public string Sunday { get; set; }
        /// <summary>
        /// The spelling "Satus" is part of the property name, so any name-based mapping must use it
        /// as written.
        /// </summary>
        public bool IsAskBeforeSatusReady { get; set; }
        public DateTime InsertedDate { get; set; }
        public bool VerifiedOn { get; set; }
        public string LocalPCTimeZone { get; set; }
        public string MacID { get; set; }
        public DateTime UpdateDateTime { get; set; }
        public DateTime PortalSyncEndTime { get; set; }
        /// <summary>
        /// A count whose unit is given by the text in IntervalType.
        /// </summary>
        public int IntervalValue { get; set; }
        public string IntervalType { get; set; }
    }

}
