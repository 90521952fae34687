using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents the MT0405 request message which is used to retrieve repair facility employee node data.
    /// </summary>
    public sealed class MT0405Request : XmlConvertableBase
    {
        #region Variables (3)

        private int _repairFacilityID;
        private DateTime _beginDate;
        private DateTime _endDate;

        #endregion

        #region Constructors (2)

        /// <summary>
        /// Initializes a new instance of the <see cref="MT0405Request"/> class.
        /// </summary>
        public MT0405Request()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MT0405Request"/> class.
        /// </summary>
        /// <param name="repairFacilityID">The id of the repair facility to retrieve employee data for.</param>
        /// <param name="beginDate">The beginning date to retrieve calendar data for.</param>
        /// <param name="endDate">The ending date to retrieve calendar data for.</param>
        public MT0405Request(int repairFacilityID, DateTime beginDate, DateTime endDate)
        {
            _repairFacilityID = repairFacilityID;
            // No check ties the begin date to the end date, so a range whose begin is later than
            // its end is passed along as given.
            _beginDate = beginDate;
            _endDate = endDate;
        }

        #endregion

        #region Properties (4)

        /// <summary>
        /// Gets the id of the repair facility to retrieve employee data for.
        /// </summary>
        public int RepairFacilityID
        {
            get { return _repairFacilityID; }
        }

        /// <summary>
        /// Gets the beginning date to retrieve calendar data for.
        /// </summary>
        public DateTime BeginDate
        {
            get { return _beginDate; }
        }

        /// <summary>
        /// Gets the ending date to retrieve calendar data for.
        /// </summary>
        public DateTime EndDate
        {
            get { return _endDate; }
        }

        /// <summary>
        /// Gets the String that defines the Xml Tag that should be placed around the object represented by this class.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        #endregion

        #region Methods (2)

        /// <summary>
        /// Converts from <see cref="XmlReader"/>  to object represented by this class.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The facility ID and the two dates are read in the fixed order that WriteXml writes
            // them.
            _repairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            _beginDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.BeginDate);
            _endDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.EndDate);
        }

        /// <summary>
        /// Converts from the current state of the object represented by this class to <see cref="XmlWriter"/>.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The write order must match the read order in ReadXml, or the reader will find an
            // unexpected element.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, _repairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.BeginDate, _beginDate);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EndDate, _endDate);
        }

        #endregion

        #region Nested Types (1)

        /// <summary>
        /// Represents the schema for the MT0405Request XML.
        /// </summary>
        private sealed class XmlTag
        {
            #region Constants (4)

            /// <summary>
            /// These tag names are part of the message format shared with the other side; changing
            /// one breaks compatibility.
            /// </summary>
            public const string Root = "mt0405Request";
            public const string RepairFacilityID = "repairFacilityID";
            public const string BeginDate = "beginDate";
            public const string EndDate = "endDate";

            #endregion
        }

        #endregion
    }
}
