/*
 * Carries a repair facility ID, a work hours type name and a begin and end date, and converts them
 * to and from XML as four required elements in a fixed order. All four values have public setters,
 * so callers can change them after construction or after reading.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects 
{

    /// <summary>
    /// MT2600 Request
    /// </summary>
    public sealed class MT2600Request : XmlConvertableBase 
    {
        private int _repairFacilityID;
        private string _workHoursTypeName;
        private DateTime _beginDate;
        private DateTime _endDate;

        public MT2600Request()
        {
        }

        /// <summary>
        /// Stores the arguments as given, with no range or null checks, so the begin and end dates
        /// keep whatever order the caller passes.
        /// </summary>
        public MT2600Request(
            int repairFacilityID,
            string workHoursTypeName,
            DateTime beginDate,
            DateTime endDate
        )
        {
            _repairFacilityID = repairFacilityID;
            _workHoursTypeName = workHoursTypeName;
            _beginDate = beginDate;
            _endDate = endDate;
        }

        public int RepairFacilityID
        {
            get { return _repairFacilityID; }
            set { _repairFacilityID = value; }
        }

        public string WorkHoursTypeName
        {
            get { return _workHoursTypeName; }
            set { _workHoursTypeName = value; }
        }

        public DateTime BeginDate
        {
            get { return _beginDate; }
            set { _beginDate = value; }
        }

        public DateTime EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the four elements in WriteXml's order; the name is read as a plain string and the
        /// two dates as DateTime values.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            _repairFacilityID = xmlReader.ReadRequiredElementAsInt32(XmlTag.RepairFacilityID);
            _workHoursTypeName = xmlReader.ReadRequiredElement(XmlTag.WorkHoursTypeName);
            _beginDate = xmlReader.ReadRequiredElementAsDateTime(XmlTag.BeginDate);
            _endDate = xmlReader.ReadRequiredElementAsDateTime(XmlTag.EndDate);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RepairFacilityID, _repairFacilityID);
            xmlWriter.WriteRequiredElement(XmlTag.WorkHoursTypeName, _workHoursTypeName);
            // The dates go through the overload without an explicit serialization mode.
            xmlWriter.WriteRequiredElement(XmlTag.BeginDate, _beginDate);
            xmlWriter.WriteRequiredElement(XmlTag.EndDate, _endDate);
        }

        sealed class XmlTag 
        {
            public const string Root = "mt2600Request";
            public const string RepairFacilityID = "repairFacilityID";
            public const string WorkHoursTypeName = "workHoursTypeName";
            public const string BeginDate = "beginDate";
            public const string EndDate = "endDate";
        }
    }
}
