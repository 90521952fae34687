using System;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents a change of the assigned hours of a single labor assignment item.
    /// </summary>
    public sealed class LaborAssignmentUpdateItem : FENSALIX.Framework.XmlVersionConvertableBase
    {
        /// <summary>
        /// Gets or sets the unique identification number of the labor assignment item to update.
        /// </summary>
        public Int64 LaborAssignmentItemID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the new number of hours assigned to the labor assignment item.
        /// </summary>
        public decimal NewAssignedHours
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the unique element name that is appropriate to use as the root element for
        /// this class if it has to stand-alone in an XML representation.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Overriden to read this instance as XML from the specified <c>XmlReader</c> and with version control.
        /// </summary>
        /// <param name="xmlReader"><c>XmlReader</c> to read this instance from.</param>
        /// <param name="versionNumber">The version number of XML structure to use.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The ID is Int64 and the hours are decimal, so both are read with their matching
            // typed readers.
            this.LaborAssignmentItemID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.LaborAssignmentItemID);
            this.NewAssignedHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.NewAssignedHours);
        }

        /// <summary>
        /// Overriden to write this instance as XML to the specified <c>XmlWriter</c>.
        /// </summary>
        /// <param name="xmlWriter"><c>XmlWriter</c> to write this instance to.</param>
        /// <param name="versionNumber">The version number of XML structure to use.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LaborAssignmentItemID, this.LaborAssignmentItemID);
            // Fields are written in the same order ReadXml expects them.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.NewAssignedHours, this.NewAssignedHours);
        }

        private static class XmlTag
        {
            internal const string Root = "laborAssignmentUpdateItem";
            internal const string LaborAssignmentItemID = "laborAssignmentItemID";
            internal const string NewAssignedHours = "newAssignedHours";
        }
    }
}
