using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents the MT4500 request message which is used to retrieve repair facility assignment board data.
    /// </summary>
    public sealed class MT4500Request : XmlConvertableBase
    {
        #region Variables (3)

        private int _repairFacilityID;
        private DateTime _beginDate;
        private DateTime _endDate;

        #endregion

        #region Constructors (2)

        /// <summary>
        /// Initializes a new instance of the <see cref="MT4500Request"/> class.
        /// </summary>
        public MT4500Request()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MT4500Request"/> class.
        /// </summary>
        /// <param name="repairFacilityID">The id of the repair facility to retrieve assignment data for.</param>
        /// <param name="beginDate">The beginning date to retrieve assignment data for.</param>
        /// <param name="endDate">The ending date to retrieve assignment data for.</param>
        public MT4500Request(int repairFacilityID, DateTime beginDate, DateTime endDate)
        {
            _repairFacilityID = repairFacilityID;
            // The dates are passed on unvalidated; nothing here requires that the begin date not
            // be later than the end date.
            _beginDate = beginDate;
            _endDate = endDate;
        }

        #endregion

        #region Properties (4)

        /// <summary>
        /// Gets the id of the repair facility to retrieve assignment data for.
        /// </summary>
        public int RepairFacilityID
        {
            get { return _repairFacilityID; }
        }

        /// <summary>
        /// Gets the beginning date to retrieve assignment data for.
        /// </summary>
        public DateTime BeginDate
        {
            get { return _beginDate; }
        }

        /// <summary>
        /// Gets the ending date to retrieve assignment data for.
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
            // The facility ID and the date range are read in the fixed order that WriteXml uses.
            _repairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            _beginDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.BeginDate);
            _endDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.EndDate);
        }

        /// <summary>
        /// Converts from the current state of the object represented by this class to <see cref="XmlWriter"/>.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The write order must stay in step with ReadXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, _repairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.BeginDate, _beginDate);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EndDate, _endDate);
        }

        #endregion

        #region Nested Types (1)

        /// <summary>
        /// Represents the schema for the MT4500Request XML.
        /// </summary>
        private sealed class XmlTag
        {
            #region Constants (4)

            /// <summary>
            /// The tag names are part of the message contract, and the "mT" prefix casing is
            /// significant.
            /// </summary>
            public const string Root = "mT4500Request";
            public const string RepairFacilityID = "repairFacilityID";
            public const string BeginDate = "beginDate";
            public const string EndDate = "endDate";

            #endregion
        }

        #endregion
    }
}
