/*
 * Collects one facility's default week, its special dates and its holidays, together with a type
 * name and a begin and end date, and serializes them in a fixed order. The helpers resolve a date
 * through WorkHoursDay.Get, which consults special dates and the default week but not Holidays, to
 * get open and close times and the hours open. When a day has no time, they fall back to the 8 and
 * 17 hour defaults; when a day is too short, they fall back to the default week's average.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class WorkHoursCalendar : XmlConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "workHoursCalendar";
            public const string RepairFacilityID = "repairFacilityID";
            public const string WorkHoursTypeName = "workHoursTypeName";
            public const string BeginDate = "beginDate";
            public const string EndDate = "endDate";
            public const string SpecialDates = "specialDates";
            public const string Holidays = "holidays";
        }

        /// <summary>
        /// These are the fallback hours used when the resolved day has no open or close time.
        /// </summary>
        public const int DefaultOpenHour = 8;
        public const int DefaultCloseHour = 17;
        
        /// <summary>
        /// The readonly fields keep these instances fixed; ReadXml fills these same objects rather
        /// than replacing them.
        /// </summary>
        public readonly WorkHoursDefaultWeek DefaultWeek = new WorkHoursDefaultWeek();
        public readonly List<WorkHoursSpecialDate> SpecialDates = new List<WorkHoursSpecialDate>();
        public readonly List<WorkHoursHoliday> Holidays = new List<WorkHoursHoliday>();
        
        #region CTOR
        public WorkHoursCalendar()
        {
        }
        #endregion

        #region Properties
        public int RepairFacilityID
        {
            get;
            set;
        }

        public string WorkHoursTypeName
        {
            get;
            set;
        }

        public DateTime BeginDate
        {
            get;
            set;
        }

        public DateTime EndDate
        {
            get;
            set;
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// The resolved day's time is used whenever it has a value, even if that day is marked
        /// closed; only the hour and minute are taken.
        /// </summary>
        public DateTime GetRepairFacilityOpenDateTime(DateTime dateTime)
        {
            WorkHoursDay day = WorkHoursDay.Get(dateTime, this);

            if (day.OpenTime.HasValue)
            {
                return dateTime.SetTime(day.OpenTime.Value.Hour, day.OpenTime.Value.Minute);
            }
            else
            {
                return dateTime.SetTime(DefaultOpenHour, 0);
            }
        }

        public DateTime GetRepairFacilityCloseDateTime(DateTime dateTime)
        {
            WorkHoursDay day = WorkHoursDay.Get(dateTime, this);

            if (day.CloseTime.HasValue)
            {
                return dateTime.SetTime(day.CloseTime.Value.Hour, day.CloseTime.Value.Minute);
            }
            else
            {
                return dateTime.SetTime(DefaultCloseHour, 0);
            }
        }

        /// <summary>
        /// RETURNS THE OPEN HOURS, OR DefaultWeek.GetAverageWorkingHours() WHEN OPEN LESS THAN 6 MINUTES
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public double GetRepairFacilityOpenHoursInDay(DateTime dateTime)
        {
            // Example: 8:00 to 17:00 gives 540 minutes, which is 9.0 hours. A close under 6
            // minutes after the open, or one before the open, gives the default week average
            // instead.
            DateTime openDateTime = this.GetRepairFacilityOpenDateTime(dateTime);
            DateTime closeDateTime = this.GetRepairFacilityCloseDateTime(dateTime);

            double minutes = (closeDateTime - openDateTime).TotalMinutes;

            if (minutes < 6)
            {
                //RETURN WORK HOURS AVERAGE
                return this.DefaultWeek.GetAverageWorkingHours();
            }
            else
            {
                return minutes / 60.0;
            }
        }
        #endregion

        #region XmlConvertableBase implementation
        public override string XmlTagRoot
        {
            get { return WorkHoursCalendar.XmlTag.Root; }
        }

        /// <summary>
        /// Elements are read in exactly the order WriteXml writes them: scalar fields, the default
        /// week, special dates, then holidays.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, WorkHoursCalendar.XmlTag.RepairFacilityID);
            this.WorkHoursTypeName = XmlUtility.ReadRequiredElement(xmlReader, WorkHoursCalendar.XmlTag.WorkHoursTypeName);
            this.BeginDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, WorkHoursCalendar.XmlTag.BeginDate);
            this.EndDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, WorkHoursCalendar.XmlTag.EndDate);
            this.DefaultWeek.ReadFullXml(xmlReader);
            CollectionXmlConverter.ReadFullXml(xmlReader, this.SpecialDates, WorkHoursCalendar.XmlTag.SpecialDates);
            CollectionXmlConverter.ReadFullXml(xmlReader, this.Holidays, WorkHoursCalendar.XmlTag.Holidays);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, WorkHoursCalendar.XmlTag.RepairFacilityID, this.RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, WorkHoursCalendar.XmlTag.WorkHoursTypeName, this.WorkHoursTypeName);
            // Begin and end dates use Unspecified mode, the same mode the holiday and special date
            // dates use.
            XmlUtility.WriteRequiredElement(xmlWriter, WorkHoursCalendar.XmlTag.BeginDate, this.BeginDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteRequiredElement(xmlWriter, WorkHoursCalendar.XmlTag.EndDate, this.EndDate, XmlDateTimeSerializationMode.Unspecified);
            this.DefaultWeek.WriteFullXml(xmlWriter);
            CollectionXmlConverter.WriteFullXml(xmlWriter, this.SpecialDates, WorkHoursCalendar.XmlTag.SpecialDates);
            CollectionXmlConverter.WriteFullXml(xmlWriter, this.Holidays, WorkHoursCalendar.XmlTag.Holidays);
        }
        #endregion        
    }
}
