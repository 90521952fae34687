using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;
using System;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The MT0400Request class contains the properties required to retrieve a repair order summary about a specified repair order version.
    /// </summary>
    public sealed class MT0400Request : FENSALIX.Framework.XmlConvertableBase
    {
        #region Classes (begin)
        /// <summary>
        /// Defines the names of the Xml elements of an MT0400Request instance.
        /// </summary>
        private sealed class XmlTag
        {
            /// <summary>
            /// The name of the root element of the XML encoded MT0400Request.
            /// </summary>
            public const string Root = "mt0400Request";

            /// <summary>
            /// The name of the element containing the <code>RepairOrderID</code> field.
            /// </summary>
            public const string RepairOrderID = "repairOrderID";

            /// <summary>
            /// The name of the element containing the <code>RepairFacilityID</code> field.
            /// </summary>
            public const string RepairFacilityID = "repairFacilityID";

            /// <summary>
            /// The name of the element containing the <code>BeginDate</code> field.
            /// </summary>
            public const string BeginDate = "beginDate";

            /// <summary>
            /// The name of the element containing the <code>EndDate</code> field.
            /// </summary>
            public const string EndDate = "endDate";
        }
        #endregion Classes (end)
        #region Fields (begin)
        /// <summary>
        /// These fields are set only by the constructor or by ReadXml, and every element is
        /// required on the wire.
        /// </summary>
        private long _repairOrderID;
	    private int _repairFacilityID;
	    /// <summary>
	    /// No ordering between the begin date and the end date is enforced in this class.
	    /// </summary>
	    private DateTime _beginDate;
        private DateTime _endDate;
        #endregion Fields (end)
        #region Constructors (begin)

        /// <summary>
        /// Creates a new <code>MT0400Request</code> class with all fields set to their default value.
        /// </summary>
        public MT0400Request()
            : base()
        {
            // This method intentionally left blank.
        }

        /// <summary>
        /// Builds a summary request for one repair order at one repair facility, covering the begin
        /// date to the end date; the values are not validated.
        /// </summary>
        public MT0400Request(long repairOrderID, int repairFacilityID, DateTime beginDate, DateTime endDate)
            : base()
        {
            _repairOrderID = repairOrderID;
            _repairFacilityID = repairFacilityID;
            _beginDate = beginDate;
            _endDate = endDate;
        }

        #endregion Constructors (end)
        #region Interfaces (begin)
        #region IXmlConvertable Members

        /// <summary>
        /// #Xml Tag# The name of the root element of the XML encoded MT0400Request.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// All four elements are required and are read in the same order that WriteXml writes them.
        /// </summary>
        public override void ReadXml( XmlReader xmlReader )
        {
            _repairOrderID = XmlUtility.ReadRequiredElementAsInt64( xmlReader, XmlTag.RepairOrderID );
            // The repair facility is a 32-bit value while the repair order is 64-bit, so the Int32
            // and Int64 readers must not be swapped.
            _repairFacilityID = XmlUtility.ReadRequiredElementAsInt32( xmlReader, XmlTag.RepairFacilityID );
            _beginDate = XmlUtility.ReadRequiredElementAsDateTime( xmlReader, XmlTag.BeginDate );
            _endDate = XmlUtility.ReadRequiredElementAsDateTime( xmlReader, XmlTag.EndDate );
       }

        public override void WriteXml( XmlWriter xmlWriter )
        {
            XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.RepairOrderID, _repairOrderID );
            XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.RepairFacilityID, _repairFacilityID );
            XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.BeginDate, _beginDate );
            XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.EndDate, _endDate );
        }
        #endregion IXmlConvertable Members
        #endregion Interfaces (end)
        #region Properties (begin)

        public long RepairOrderID
        {
            get { return _repairOrderID; }
        }

        public int RepairFacilityID
        {
            get { return _repairFacilityID; }
        }

        public DateTime BeginDate
        {
            get { return _beginDate; }
        }

        public DateTime EndDate
        {
            get { return _endDate; }
        }

        #endregion Properties (end)
    }
}
