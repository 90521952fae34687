/*
 * Carries one technician's figures for a timeline: a worker ID, a display name, and assigned and
 * clocked hours as decimals. It derives from XmlConvertableBase, whose ReadXml and WriteXml take
 * no version number, so its XML form is the same for every document version.
 * WorkFileRepairTimeline uses the non-versioned CollectionXmlConverter calls for its Technicians
 * list for the same reason.
 */
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class TechnicianRepairInfo : XmlConvertableBase
    {
        #region Xml Tags
        /// <summary>
        /// Element names under the technicianRepairInfo root; all four value elements are required
        /// in both directions.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "technicianRepairInfo";
            public const string AbstractWorkerID = "abstractWorkerID";
            public const string DisplayName = "displayName";
            public const string AssignedHours = "assignedHours";
            public const string ClockedHours = "clockedHours";
        }
        #endregion

        #region Fields

        /// <summary>
        /// Backing fields for the properties below. The properties add no checks, so negative hours
        /// or a null name are stored as given.
        /// </summary>
        private int _abstractWorkerID;
        private string _displayName;
        private decimal _assignedHours;
        private decimal _clockedHours;

        #endregion

        #region Properties

        public int AbstractWorkerID
        {
            get
            {
                return _abstractWorkerID;
            }
            set
            {
                _abstractWorkerID = value;
            }
        }

        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                _displayName = value;
            }
        }

        public decimal AssignedHours
        {
            get
            {
                return _assignedHours;
            }
            set
            {
                _assignedHours = value;
            }
        }

        public decimal ClockedHours
        {
            get
            {
                return _clockedHours;
            }
            set
            {
                _clockedHours = value;
            }
        }
        #endregion

        /// <summary>
        /// Gets the name of the XML root tag.
        /// </summary>
        /// <value>The name of the XML root tag.</value>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the XML.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // All four elements are required and are read in the order WriteXml emits them: ID,
            // name, assigned hours, then clocked hours.
            this.AbstractWorkerID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.AbstractWorkerID);
            this.DisplayName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DisplayName);
            this.AssignedHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.AssignedHours);
            this.ClockedHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.ClockedHours);
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The order here must match ReadXml; the hours are passed as full decimals, with no
            // rounding in this class.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AbstractWorkerID, this.AbstractWorkerID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DisplayName, this.DisplayName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AssignedHours, this.AssignedHours);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClockedHours, this.ClockedHours);
        }
    }
}
