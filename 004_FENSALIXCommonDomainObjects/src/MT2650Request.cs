using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents the MT2650 request message which holds information about the requested list of 
    /// available staff or CSR workers.
    /// </summary>
    public sealed class MT2650Request : XmlConvertableBase
    {
        #region Constructors (2)

        /// <summary>
        /// Initializes a new instance of the <see cref="MT2650Request"/> class.
        /// </summary>
        public MT2650Request()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MT2650Request"/> class.
        /// </summary>
        /// <param name="repairFacilityID">The ID of the repair facility that staff exists in.</param>
        /// <param name="workHoursTypeName">The work hours type.</param>
        public MT2650Request(int repairFacilityID, string workHoursTypeName)
        {
            // Neither the facility ID nor the type name is validated; a null type name reaches the
            // required-element writer unchanged.
            RepairFacilityID = repairFacilityID;
            WorkHoursTypeName = workHoursTypeName;
        }

        #endregion

        #region Properties (3)

        /// <summary>
        /// Gets or sets the ID of the repair facility that the staff exists in.
        /// </summary>
        public int RepairFacilityID { get; private set; }

        /// <summary>
        /// Gets or sets the work hours type.
        /// </summary>
        public string WorkHoursTypeName { get; private set; }

        /// <summary>
        /// Gets the String that defines the XML Tag that should be placed around the object represented by this class.
        /// </summary>
        public override string XmlTagRoot { get { return XmlTag.Root; } }

        #endregion

        #region Methods (2)

        /// <summary>
        /// Converts from <see cref="XmlReader"/>  to object represented by this class.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The work hours type name is a required string, read after the facility ID in the
            // same order that WriteXml uses.
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            WorkHoursTypeName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.WorkHoursTypeName);
        }

        /// <summary>
        /// Converts from the current state of the object represented by this class to <see cref="XmlWriter"/>.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The write order must mirror ReadXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkHoursTypeName, WorkHoursTypeName);
        }

        #endregion

        #region Nested Types (1)

        /// <summary>
        /// Represents the schema for the MT2650Request XML.
        /// </summary>
        private sealed class XmlTag
        {
            #region Constants (3)

            /// <summary>
            /// The tag names are the message format shared with peers.
            /// </summary>
            public const string Root = "mt2650Request";
            public const string RepairFacilityID = "repairFacilityID";
            public const string WorkHoursTypeName = "workHoursTypeName";

            #endregion
        }

        #endregion
    }
}
