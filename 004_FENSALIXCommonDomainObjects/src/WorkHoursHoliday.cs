/*
 * Records a named holiday on a given date. CalendarDay.Get matches a holiday only by the date part
 * and takes the name of the first match. Both elements are required, and they are read in the
 * order they are written.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class WorkHoursHoliday : XmlConvertableBase
    {
       private class XmlTag
        {
            public const string Root = "workHoursHoliday";
            public const string Date = "date";
            public const string Name = "name";
           
        }

        #region Member variables
		private DateTime _date;
		private string _name;
		#endregion
		#region Properties
		public DateTime Date
		{
            get { return _date; }
            set { _date = value; }
		}

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        #endregion

        #region XmlConvertableBase Implementation
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader)
		{
            this.Date = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.Date);
            this.Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
            // The date is written with Unspecified mode, the same mode the calendar uses for its
            // begin and end dates.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Date, this.Date, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, this.Name);
		}
		#endregion
    }
}
