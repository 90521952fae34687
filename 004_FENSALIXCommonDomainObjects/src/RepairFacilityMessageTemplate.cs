using System;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A <see cref="RepairFacilityMessageTemplate"/> is used to store messaging templates for a specific <see cref="RepairFacility"/>
    /// </summary>
    public sealed class RepairFacilityMessageTemplate : Framework.XmlVersionConvertableBase, IComparable<RepairFacilityMessageTemplate>
    {
        #region public Instance properties

        /// <summary>
        /// Gets or sets the ID of this Repair Facility Message Template 
        /// </summary>
        public int? ID
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the repair facility ID.
        /// </summary>
        /// <value>The repair facility ID.</value>
        public int RepairFacilityID
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the name of the template.
        /// </summary>
        /// <value>The name of the template.</value>
        public string TemplateName
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the type of the template.
        /// </summary>
        /// <value>The type of the template.</value>
        public RepairFacilityMessageTemplateType TemplateType
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the template subject.
        /// </summary>
        /// <value>The template subject.</value>
        public string TemplateSubject
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the template text.
        /// </summary>
        /// <value>The template text.</value>
        public string TemplateText
        {
            get; set;
        }

        #endregion

        #region IXmlConvertable implementation

        /// <summary>
        /// XmlRootTag
        /// </summary>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Gets the root XML tag of the XML body produced by this class.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads this object from XML.
        /// </summary>
        /// <param name="xmlReader">The <see cref="XmlReader"/> to read from.</param>
        /// <param name="versionNumber">The version that is expected to be read./</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The ID is optional, so a template without an ID round-trips with a null ID.
            ID = Framework.Xml.XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ID);
            RepairFacilityID = Framework.Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            TemplateName = Framework.Xml.XmlUtility.ReadRequiredElement(xmlReader, XmlTag.TemplateName);
            // The template type is stored as a byte, which assumes every
            // RepairFacilityMessageTemplateType value fits within 0 to 255.
            TemplateType = (RepairFacilityMessageTemplateType)Framework.Xml.XmlUtility.ReadRequiredElementAsByte(xmlReader, XmlTag.TemplateType);
            // The subject is the only optional text, so a missing subject reads back as null.
            TemplateSubject = Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.TemplateSubject);
            TemplateText = Framework.Xml.XmlUtility.ReadRequiredElement(xmlReader, XmlTag.TemplateText);
        }

        /// <summary>
        /// Writes this object as XML.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="XmlWriter"/> to write to.</param>
        /// <param name="versionNumber">The schema version expected to be read for this object.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TemplateName, TemplateName);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TemplateType, (Byte)TemplateType);
            Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TemplateSubject, TemplateSubject);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TemplateText, TemplateText);
        }
        #endregion

        #region Private XmlTag class for tag names

        /// <summary>
        /// Private XmlTag class for cleaner code and files.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "repairFacilityMessageTemplate";
            public const string ID = "id";
            public const string RepairFacilityID = "repairFacilityID";
            public const string TemplateName = "templateName";
            public const string TemplateType = "templateType";
            public const string TemplateSubject = "templateSubject";
            public const string TemplateText = "templateText";
        }
        #endregion

        #region IComparable<RepairFacilityMessageTemplate> Members

        /// <summary>
        /// Compares to.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>-1 = this is less than other, 0 = this is the same as other, 1 = this is greater than other</returns>
        public int CompareTo(RepairFacilityMessageTemplate other)
        {
            // Templates are ordered by trimmed name only, so two templates with the same name but
            // different types or text compare as equal. For example, " Reminder" and "Reminder"
            // compare as 0.
            string thisName = TemplateName;
            string otherName = other.TemplateName;

            // Null and empty names are both normalised to empty, so they sort together and ahead
            // of any non-empty name.
            if (String.IsNullOrEmpty(thisName))
                thisName = string.Empty;

            if (String.IsNullOrEmpty(otherName))
                otherName = string.Empty;

            thisName = thisName.Trim();
            otherName = otherName.Trim();

            // String.CompareTo uses a culture-sensitive comparison, so the resulting order depends
            // on the current culture.
            return thisName.CompareTo(otherName);
        }

        #endregion
    }
}
