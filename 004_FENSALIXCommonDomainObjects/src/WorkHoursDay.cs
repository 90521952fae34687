/*
 * Describes one weekday's open flag and its optional open and close times, and resolves the day
 * that applies to a given calendar date. Get prefers a special date that has an explicit open or
 * closed flag, otherwise the default week's entry, otherwise a closed day with no times. The
 * weekday is written to XML as its integer value and read back by enum ID.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class WorkHoursDay : XmlConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "workHoursDay";
            public const string DayOfWeek = "dayOfWeek";
            public const string IsOpen = "isOpen";
            public const string OpenTime = "openTime";
            public const string CloseTime = "closeTime";
        }
        
        #region Helper Methods        
        /// <summary>
        /// Holidays are not consulted. A matching special date without a flag stops the search and
        /// falls through to the default week. The default-week result is the same object stored in
        /// the calendar, so changing it changes the calendar.
        /// </summary>
        public static WorkHoursDay Get(DateTime date, WorkHoursCalendar calendar)
        {
            WorkHoursDay day = null;

            //CHECK SPECIAL DATES FIRST
            foreach (WorkHoursSpecialDate specialDate in calendar.SpecialDates)
            {                
                if (specialDate.Date.Date == date.Date)
                {
                    if (specialDate.IsOpen.HasValue)//OPEN/CLOSE FLAG IS SET
                    {
                        // The date's own weekday is used, so a special date always resolves to the
                        // weekday it falls on.
                        day = new WorkHoursDay(date.DayOfWeek, specialDate.IsOpen.Value, specialDate.OpenTime, specialDate.CloseTime);
                    }

                    break;
                }
            }

            //CHECK DEFAULT WEEK AND SET TEMPLATE
            if (day == null)
            {
                if (!calendar.DefaultWeek.Days.TryGetValue(date.DayOfWeek, out day))
                {
                    day = new WorkHoursDay();
                    day.DayOfWeek = date.DayOfWeek;
                }
            }

            return day;
        }
        #endregion

        #region CTOR
        public WorkHoursDay()
        {
        }

        public WorkHoursDay(DayOfWeek dayOfWeek, bool isOpen, DateTime? openTime, DateTime? closeTime)
        {
            this.DayOfWeek = dayOfWeek;
            this.IsOpen = isOpen;
            this.OpenTime = openTime;
            this.CloseTime = closeTime;
        }
        #endregion

        #region Properties
        public DayOfWeek DayOfWeek
        {
            get;
            set;
        }

        public bool IsOpen
        {
            get;
            set;
        }

        public DateTime? OpenTime
        {
            get;
            set;
        }

        public DateTime? CloseTime
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// DateTime subtraction includes the date part, so the open and close times must share a
        /// date. Example: 08:00 to 17:00 gives 9. A closed day, or one with either time missing,
        /// gives 0.
        /// </summary>
        public double GetOpenHours()
        {
            if (this.IsOpen && this.OpenTime.HasValue && this.CloseTime.HasValue)
            {
                return (this.CloseTime.Value - this.OpenTime.Value).TotalHours;
            }

            return 0;
        }

        #region XmlConvertableBase Implementation
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            this.DayOfWeek = XmlUtility.ReadRequiredElementAsEnumID<DayOfWeek>(xmlReader, XmlTag.DayOfWeek);
            this.IsOpen = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsOpen);
            this.OpenTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.OpenTime);
            this.CloseTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CloseTime);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, WorkHoursDay.XmlTag.DayOfWeek, ((int)this.DayOfWeek));
            XmlUtility.WriteRequiredElement(xmlWriter, WorkHoursDay.XmlTag.IsOpen, this.IsOpen);
            XmlUtility.WriteOptionalElement(xmlWriter, WorkHoursDay.XmlTag.OpenTime, this.OpenTime);
            XmlUtility.WriteOptionalElement(xmlWriter, WorkHoursDay.XmlTag.CloseTime, this.CloseTime);            
        }
        #endregion
    }
}
