/*
 * Holds one permission's ID, code, name and description and maps it to a permission element whose
 * children identifier, code, name and description are read and written in that same order.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// <para>Represents an individual permission on an entity.</para>
    /// </summary>
    public class Permission : XmlConvertableBase
    {
        /// <summary>
        /// Tag names for a permission.
        /// </summary>
        private class XmlTags
        {
            public const string Root = "permission";
            public const string ID = "identifier";
            public const string Code = "code";
            public const string Name = "name";
            public const string Description = "description";
        }

        /// <summary>
        /// Leaves ID at 0 and the strings null until ReadXml fills them.
        /// </summary>
        public Permission() { }

        /// <summary>
        /// Checks code, name and description with AssertIsValidString and the arguments 1 and 200
        /// before assigning anything, so a failing check stops construction before any property is
        /// set; id is not checked.
        /// </summary>
        public Permission(int id, string code, string name, string description)
        {
            Asserter.AssertIsValidString("code", code, 1, 200, false);
            Asserter.AssertIsValidString("name", name, 1, 200, false);
            Asserter.AssertIsValidString("description", description, 1, 200, false);

            ID = id;
            Code = code;
            Name = name;
            Description = description;
        }

        /// <summary>
        /// ID and Code have private setters, so only the constructor and ReadXml set them; Name and
        /// Description can be changed later without the constructor's checks.
        /// </summary>
        public int ID
        {
            get;
            private set;
        }

        public string Code
        {
            get;
            private set;
        }

        public string Name
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public override string XmlTagRoot
        {
            get { return XmlTags.Root; }
        }

        /// <summary>
        /// Reads in the same order WriteXml writes: ID, code, name, description.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // ReadXml applies none of the constructor's string checks, so values from XML are
            // taken as read.
            ID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTags.ID);
            Code = XmlUtility.ReadRequiredElement(xmlReader, XmlTags.Code);
            Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTags.Name);
            Description = XmlUtility.ReadRequiredElement(xmlReader, XmlTags.Description);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTags.ID, ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTags.Code, Code);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTags.Name, Name);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTags.Description, Description);
        }
    }
}
