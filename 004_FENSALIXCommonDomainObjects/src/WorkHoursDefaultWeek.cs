/*
 * Maps each weekday to its WorkHoursDay for one facility and type name, and derives an average
 * open-day length from those entries. GetAverageWorkingHours sums open days through
 * sumOpenWorkDaysAndHours, and WorkHoursCalendar uses the result when a day's hours are too short.
 * XML holds the facility ID, the type name and a days element containing one WorkHoursDay per
 * entry.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class WorkHoursDefaultWeek : XmlConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "workHoursDefaultWeek";
            public const string RepairFacilityID = "repairFacilityID";
            public const string WorkHoursTypeName = "workHoursTypeName";
            public const string Days = "days";
        }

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
        #endregion

        /// <summary>
        /// Each weekday appears at most once, since reading a duplicate weekday makes
        /// Dictionary.Add throw.
        /// </summary>
        public readonly Dictionary<DayOfWeek, WorkHoursDay> Days = new Dictionary<DayOfWeek, WorkHoursDay>();

        /// <summary>
        /// AVG = TOTAL OPEN HOURS / TOTAL DAYS OPEN, MINIMUM OF 2 HOURS
        /// </summary>
        /// <returns></returns>
        public double GetAverageWorkingHours()
        {
            int totalDaysOpen = 0;
            double totalHoursOpen = 0;

            this.sumOpenWorkDaysAndHours(DayOfWeek.Sunday, ref totalDaysOpen, ref totalHoursOpen);
            this.sumOpenWorkDaysAndHours(DayOfWeek.Monday, ref totalDaysOpen, ref totalHoursOpen);
            this.sumOpenWorkDaysAndHours(DayOfWeek.Tuesday, ref totalDaysOpen, ref totalHoursOpen);
            this.sumOpenWorkDaysAndHours(DayOfWeek.Wednesday, ref totalDaysOpen, ref totalHoursOpen);
            this.sumOpenWorkDaysAndHours(DayOfWeek.Thursday, ref totalDaysOpen, ref totalHoursOpen);
            this.sumOpenWorkDaysAndHours(DayOfWeek.Friday, ref totalDaysOpen, ref totalHoursOpen);
            this.sumOpenWorkDaysAndHours(DayOfWeek.Saturday, ref totalDaysOpen, ref totalHoursOpen);

            if (totalDaysOpen == 0)
            {
                return 8;//DEFAULT WORK HOURS
            }

            double avg = totalHoursOpen / totalDaysOpen;

            if (avg < 2)
            {
                return 8;//DEFAULT WORK HOURS
            }

            return avg;
        }

        /// <summary>
        /// The two running totals are passed by ref so that each of the seven weekday calls adds to
        /// the same sums.
        /// </summary>
        private void sumOpenWorkDaysAndHours(DayOfWeek dayOfWeek, ref int totalOpenDays, ref double totalOpenHours)
        {
            // A weekday missing from Days is treated as closed.
            WorkHoursDay day;
            if (this.Days.TryGetValue(dayOfWeek, out day) && day.IsOpen)
            {
                totalOpenDays++;
                totalOpenHours += day.GetOpenHours();
            }
        }

        #region XmlConvertableBase Implementation
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            this.WorkHoursTypeName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.WorkHoursTypeName);

            // If the reader is not positioned on the days element, Days is left as it is and
            // nothing more is read.
            if (xmlReader.Name == XmlTag.Days)
            {
                // An empty days element is skipped with one Read, and Days keeps whatever it
                // already held.
                if (xmlReader.IsEmptyElement)
                {
                    xmlReader.Read();
                    return;
                }

                xmlReader.ReadStartElement(XmlTag.Days);

                // Days are read until the reader comes back to the days end tag; each WorkHoursDay
                // consumes its own element and advances the reader.
                while (xmlReader.Name != XmlTag.Days)
                {
                    WorkHoursDay day = new WorkHoursDay();
                    day.ReadFullXml(xmlReader);
                    this.Days.Add(day.DayOfWeek, day);                    
                }

                xmlReader.ReadEndElement();
            }
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkHoursTypeName, this.WorkHoursTypeName);            
            // Days are written in the dictionary's enumeration order, not sorted by weekday.
            CollectionXmlConverter.WriteFullXml(xmlWriter, this.Days.Values, XmlTag.Days);            
        }
        #endregion
    }
}
