/*
 * Overrides the default week for one date of a facility and type name. When IsOpen is set,
 * OpenTime and CloseTime replace that day's hours, and closed still counts as special hours in
 * CalendarDay. When IsOpen is null, only DateLabel applies and the hours come from the default
 * week. The optional elements may be absent in XML, and they are read in the same order they are
 * written.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class WorkHoursSpecialDate : XmlConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "workHoursSpecialDate";
            public const string RepairFacilityID = "repairFacilityID";
            public const string WorkHoursTypeName = "workHoursTypeName";
            public const string Date = "date";
            public const string IsOpen = "isOpen";
            public const string OpenTime = "openTime";
            public const string CloseTime = "closeTime";
            public const string DateLabel = "dateLabel";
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

        public DateTime Date
        {
            get;
            set;
        }

        /// <summary>
        /// The null state is meaningful: it means the default week keeps the hours, not that the
        /// date is closed.
        /// </summary>
        public bool? IsOpen
        {
            get;
            set;
        }

        /// <summary>
        /// Only the time part is used, through TimeOfDay in CalendarDay or through the hour and
        /// minute in WorkHoursCalendar.
        /// </summary>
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

        /// <summary>
        /// CalendarDay uses the label only when it is non-empty, and then shows it ahead of any
        /// holiday name for the same date.
        /// </summary>
        public string DateLabel
        {
            get;
            set;
        }
        #endregion        

        #region XmlConvertableBase Implementation
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            this.WorkHoursTypeName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.WorkHoursTypeName);
            this.Date = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.Date);
            this.IsOpen = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsOpen);
            this.OpenTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.OpenTime);
            this.CloseTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CloseTime);
            this.DateLabel = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.DateLabel);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkHoursTypeName, this.WorkHoursTypeName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Date, this.Date, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsOpen, this.IsOpen);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OpenTime, this.OpenTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CloseTime, this.CloseTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DateLabel, this.DateLabel);
        }
        #endregion        
    }
}
