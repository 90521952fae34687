using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Request for employees and teams
    /// </summary>
    public sealed class MT9330Request : XmlConvertableBase
    {
        #region private members
        /// <summary>
        /// The properties have public setters, so the values can change after construction. Both
        /// are always written as required elements.
        /// </summary>
        private int _repairFacilityID;
        private bool _hourlyOnly;
        #endregion private members

        #region accessors
        /// <summary>
        /// RepairFacilityID
        /// </summary>
        public int RepairFacilityID
        {
            get { return _repairFacilityID; }
            set { _repairFacilityID = value; }
        }

        /// <summary>
        /// Fetch Hourly workers only
        /// </summary>
        public bool HourlyOnly
        {
            get { return _hourlyOnly; }
            set { _hourlyOnly = value; }
        }
        #endregion accessors

        #region public methods
        /// <summary>
        /// Default ctor
        /// </summary>
        public MT9330Request()
        {}

        /// <summary>
        /// Constructor
        /// </summary>
        public MT9330Request(int repairFacilityID, bool hourlyOnly)
        {
            RepairFacilityID = repairFacilityID;
            HourlyOnly = hourlyOnly;
        }
        #endregion public methods

        #region IXmlConvertable Members

        /// <summary>
        /// Gets the XmlTag for the root element.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Reads the XML.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            _repairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            // The flag is required, so an older message without hourlyOnly fails to read instead
            // of being treated as false.
            _hourlyOnly = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.HourlyOnly);
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, _repairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.HourlyOnly, _hourlyOnly);
        }

        #endregion

        #region private class XmlTag
        /// <summary>
        /// Contains constants for xml tags
        /// </summary>
        private sealed class XmlTag
        {
            public const string Root = "mt9330Request";
            public const string RepairFacilityID = "repairFacilityID";
            public const string HourlyOnly = "hourlyOnly";
        }
        #endregion
    }
}
