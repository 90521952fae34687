using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Describes a group of permissions.
    /// </summary>
    public sealed class PermissionGroup : XmlConvertableBase
    {
        public PermissionGroup()
        {
            // Just to initialize collections.
        }
        
        /// <summary>
		/// Constructor only available for HUIT because RadAPS and FENSALIX.Services determine from the database instead.
        /// </summary>
        public PermissionGroup(int id, string name, string description)
        {
            // Name must be 1 to 100 characters and description 1 to 200; the final false argument
            // is passed to both checks.
            Asserter.AssertIsValidString("name", name, 1, 100, false);
            Asserter.AssertIsValidString("description", description, 1, 200, false);

            // ID is stored as given, with no range check.
            ID = id;
            Name = name;
            Description = description;
        }

        /// <summary>
        /// Uniquely identifies this permission group within a system.
        /// </summary>
        public int ID { get; private set; }

        /// <summary>
        /// A friendly name for this permission group.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// A full description for this permission group.
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// Child permissions.
        /// </summary>
        public readonly List<Permission> Permissions = new List<Permission>();

        public override string XmlTagRoot
        {
            get
            {
                return XmlTags.Root;
            }
        }

        /// <summary>
        /// Not intended to be used directly.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Elements are read in the same fixed order WriteXml writes them: ID, name,
            // description, then the permissions collection.
            ID = xmlReader.ReadRequiredElementAsInt32(XmlTags.ID);
            Name = xmlReader.ReadRequiredElement(XmlTags.Name);
            Description = xmlReader.ReadRequiredElement(XmlTags.Description);
			// Fills the existing Permissions list, which is readonly and created with the object,
			// so there is always a list to fill.
			CollectionXmlConverter.ReadFullXml(xmlReader, Permissions, XmlTags.Permissions);
        }

        /// <summary>
        /// Not intended to be used directly.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTags.ID, ID);
            xmlWriter.WriteRequiredElement(XmlTags.Name, Name);
            xmlWriter.WriteRequiredElement(XmlTags.Description, Description);
			// Writes every permission in the list; an empty list still goes through the collection
			// writer.
			CollectionXmlConverter.WriteFullXml(xmlWriter, Permissions, XmlTags.Permissions);
		}

        #region nested class: XmlTags

        /// <summary>
        /// Element names are part of the wire format; renaming one breaks reading of XML written
        /// before the change.
        /// </summary>
        private class XmlTags
        {
            public const string Root = "permissionGroup";
            public const string ID = "identifier";
            public const string Name = "name";
            public const string Description = "description";
            public const string Permissions = "permissions";
        }

        #endregion
    }
}
