using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents the MT0405 response message which is used to retrieve repair facility employee node data.
    /// </summary>
    public sealed class MT0405Response : XmlConvertableBase
    {
        #region Variables (2)

        private WorkHoursCalendar _calendar;
        private List<WorkerHeader> _employees;

        #endregion

        #region Constructors (2)

        /// <summary>
        /// Initializes a new instance of the <see cref="MT0405Response"/> class.
        /// </summary>
        public MT0405Response()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MT0405Response"/> class.
        /// </summary>
        /// <param name="calendar">
        /// The calendar object containing all the work hour data, or an empty calendar if no data 
        /// is found for the requested repair facility.
        /// </param>
        /// <param name="employees">List of type <see cref="WorkerHeader"/>.</param>
        public MT0405Response(WorkHoursCalendar calendar, List<WorkerHeader> employees)
        {
            // The setters reject null, so callers must pass an empty calendar and an empty list
            // when there is no data.
            Calendar = calendar;
            Employees = employees;
        }

        #endregion

        #region Properties (3)

        /// <summary>
        /// Gets the calendar as requested by the user.
        /// The calendar object containing all the work hour data, or an empty calendar if no data 
        /// is found for the requested repair facility.
        /// </summary>
        public WorkHoursCalendar Calendar
        {
            get { return _calendar; }
            private set
            {
                Asserter.AssertIsNotNull("Calendar", value);
                _calendar = value;
            }
        }

        /// <summary>
        /// Gets a list of <see cref="WorkerHeader"/> values, which will be empty if none are found.
        /// </summary>
        public List<WorkerHeader> Employees
        {
            get { return _employees; }
            private set
            {
                Asserter.AssertIsNotNull("Employees", value);
                _employees = value;
            }
        }

        /// <summary>
        /// Gets the string that defines the XML Tag that should be placed around the object represented by this class.
        /// </summary>
        public override string XmlTagRoot { get { return XmlTag.Root; } }

        #endregion

        #region Methods (2)

        /// <summary>
        /// Converts from <see cref="XmlReader"/>  to object represented by this class.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The calendar element precedes the employees collection in the stream, and ReadXml
            // consumes them in that order.
            _calendar = new WorkHoursCalendar();
            _calendar.ReadFullXml(xmlReader);

            // A fresh list is created before the collection is read, so an empty employees element
            // gives an empty list rather than null.
            _employees = new List<WorkerHeader>();
            CollectionXmlConverter.ReadFullXml(xmlReader, _employees, XmlTag.Employees);
        }

        /// <summary>
        /// Converts from the current state of the object represented by this class to <see cref="XmlWriter"/>.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // ReadXml sets the fields directly and bypasses the setter checks, so both parts are
            // checked here before anything is written.
            Asserter.AssertIsNotNull("Calendar", _calendar);
            _calendar.WriteFullXml(xmlWriter);

            Asserter.AssertIsNotNull("Employees", _employees);
            CollectionXmlConverter.WriteFullXml(xmlWriter, _employees, XmlTag.Employees);
        }

        #endregion

        #region Nested Types (1)

        /// <summary>
        /// Represents the schema for the MT0405Response XML.
        /// </summary>
        private static class XmlTag
        {
            #region Constants (2)

            public const string Root = "mt0405Response";
            public const string Employees = "employees";
  
            #endregion
        }

        #endregion
    }
}
