using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents information related to the permission that a user must have in order for them
    /// to perform certain tasks, including role permissions.
    /// </summary>
    /// <remarks>
    /// <para>NOTE: This class has NOT been versioned.</para>
    /// </remarks>
    public class ReportPermissionInfo : FENSALIX.Framework.XmlConvertableBase
    {
        /// <summary>
        /// Gets or sets the name of the permission that is necessary for editing reports
        /// (creating, modifying, and deleting).
        /// </summary>
        public string EditReportPermissionName { get; set; }

        /// <summary>
        /// Gets or sets the name of the permission that is necessary for viewing reports.
        /// </summary>
        public string ViewReportPermissionName { get; set; }

        /// <summary>
        /// Gets or sets the name of the permission that is necessary for publishing reports.
        /// </summary>
        public string PublishReportPermissionName { get; set; }
        
        /// <summary>
        /// Gets or sets a list of role names for roles that have the edit report permission.
        /// </summary>
        public List<string> RolesWithEditReportPermission { get; set; }

        /// <summary>
        /// Gets or sets a list of role names for roles that have the view report permission.
        /// </summary>
        public List<string> RolesWithViewReportPermission { get; set; }

        /// <summary>
        /// Gets or sets a list of role names for roles that have the publish report permission.
        /// </summary>
        public List<string> RolesWithPublishReportPermission { get; set; }

        /// <summary>
        /// Reads data from the specified <c>XmlReader</c> and populates this instance.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Elements are read in a fixed sequence that must match WriteXml exactly; reordering
            // either side breaks round-tripping.
            EditReportPermissionName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.EditReportPermissionName);
            ViewReportPermissionName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ViewReportPermissionName);
            PublishReportPermissionName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.PublishReportPermissionName);

            // The lists are replaced rather than cleared, so any list a caller handed in earlier
            // is left untouched and no longer referenced.
            RolesWithEditReportPermission = new List<string>();
            RolesWithViewReportPermission = new List<string>();
            RolesWithPublishReportPermission = new List<string>();
            
            // Each collection is read by its own element name, so the three role lists must appear
            // in the same order as WriteXml emits them.
            Framework.CollectionXmlConverter.ReadXml(xmlReader, RolesWithEditReportPermission, XmlTag.RolesWithEditReportPermission);
            Framework.CollectionXmlConverter.ReadXml(xmlReader, RolesWithViewReportPermission, XmlTag.RolesWithViewReportPermission);
            Framework.CollectionXmlConverter.ReadXml(xmlReader, RolesWithPublishReportPermission, XmlTag.RolesWithPublishReportPermission);
        }

        /// <summary>
        /// Writes this instance as xml to the specified <c>XmlWriter</c>.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The three permission names are written as required elements, so each must be set
            // before writing.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EditReportPermissionName, EditReportPermissionName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ViewReportPermissionName, ViewReportPermissionName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PublishReportPermissionName, PublishReportPermissionName);

            // The role lists are passed straight to the converter; they are only initialized by
            // ReadXml, so a freshly constructed instance relies on the caller assigning them
            // first.
            Framework.CollectionXmlConverter.WriteXml(xmlWriter, RolesWithEditReportPermission, XmlTag.RolesWithEditReportPermission);
            Framework.CollectionXmlConverter.WriteXml(xmlWriter, RolesWithViewReportPermission, XmlTag.RolesWithViewReportPermission);
            Framework.CollectionXmlConverter.WriteXml(xmlWriter, RolesWithPublishReportPermission, XmlTag.RolesWithPublishReportPermission);
        }

        /// <summary>
        /// Gets the unique element name that is appropriate to use as the root element for
        /// this class if it has to stand-alone in an XML representation.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.XmlRoot; }
        }

        /// <summary>
        /// Contains the xml tags/element names used when 
        /// reading/writing instances of this class to/from XML.
        /// </summary>
        private static class XmlTag
        {
            public const string XmlRoot = "reportPermissionInfo";
            public const string EditReportPermissionName = "editReportPermissionName";
            public const string ViewReportPermissionName = "viewReportPermissionName";
            public const string PublishReportPermissionName = "publishReportPermissionName";
            public const string RolesWithEditReportPermission = "rolesWithEditReportPermission";
            public const string RolesWithViewReportPermission = "rolesWithViewReportPermission";
            /// <summary>
            /// This tag has a capital "I" in the middle; readers and writers of this element must
            /// use this exact spelling to match.
            /// </summary>
            public const string RolesWithPublishReportPermission = "rolesWIthPublishReportPermission";
        }
    }
}
