using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This class is a serializable TRACerRolesInfo object, which is a structure
    /// that will hold basic role information for display in a grid.
    /// </summary>
    /// <remarks>
    /// <para>NOTE: This class was ported from TRACer 2.8.0 (no change), see $ Revision $.</para>
    /// </remarks>
    public class RoleInfo : Framework.XmlConvertableBase
    {
        /// <summary>
        /// Constructor instance of the RoleInfo class. Initializes the object to default values.
        /// </summary>
        public RoleInfo() { }

        /// <summary>
        /// Constructor to instantiate an instance of the RoleInfo based on all the parameters
        /// </summary>
        /// <param name="id">identifier for the employee to initialize this rolesinfo instance to.</param>
        /// <param name="name">name for the employee to initialize this rolesinfo instance to.</param>
        /// <param name="description">description for the employee to initialize this rolesinfo instance to.</param>
        /// <param name="userCount">userCount for the employee to initialize this rolesinfo instance to.</param>
        public RoleInfo(int id, string name, string descrption, int userCount)
        {
            // Goes through the private setters, so the name and description validation applies.
            ID = id;
            Name = name;
            Description = descrption;
            UserCount = userCount;
        }

        private int _id;
        private string _name;
        private string _description;
        private int _userCount;

        /// <summary>
        /// Gets the ID for this role.
        /// </summary>
        /// <value>The unique id of this role.</value>
        public int ID
        {
            get { return _id; }
            private set { _id = value; }
        }

        /// <summary>
        /// Gets the name of this role.
        /// </summary>
        /// <value>The name of this role.</value>
        public string Name
        {
            get { return _name; }
            private set
            {
                Asserter.AssertIsValidString("Name", value, 1, 100, false);
                _name = value;
            }
        }

        /// <summary>
        /// Gets the description of the current role.
        /// </summary>
        /// <value>The description of this role.</value>
        public string Description
        {
            get { return _description; }
            private set
            {
                // Description allows null or empty, up to 100 characters.
                Asserter.AssertIsValidString("Description", value, 0, 100, true);
                _description = value;
            }
        }

        /// <summary>
        /// Gets the number of users in this role.
        /// </summary>
        /// <value>The number of users associated with this role.</value>
        public int UserCount
        {
            get { return _userCount; }
            private set { _userCount = value; }
        }

        /// <summary>
        /// Indicates that this is a stand-alone root element.
        /// </summary>
        /// <remarks>
        /// <para>Returns 'roleInfo'.</para>
        /// </remarks>
        public static string RootXmlTag
        {
            // A static copy of the root tag, so callers can match the element without an instance.
            get { return RoleInfo.XmlTag.Root; }
        }

        /// <summary>
        /// Indicates that this is a stand-alone root element.
        /// </summary>
        /// <remarks>
        /// <para>Returns 'roleInfo'.</para>
        /// </remarks>
        public override string XmlTagRoot
        {
            get { return RoleInfo.XmlTag.Root; }
        }

        /// <summary>
        /// Reads this instance as xml from the specified XmlReader.
        /// </summary>
        /// <param name="xmlReader">XmlReader to read this instance from.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            this.ID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ID);
            this.Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
            this.Description = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Description);
            // UserCount is read as required.
            this.UserCount = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.UserCount);
        }

        /// <summary>
        /// Writes this instance as xml to the specified XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">XmlWriter to write this instance to.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, this.ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, this.Name);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Description, this.Description);
            // UserCount is written through the optional overload, but since a non-null value is
            // always passed, the element is always present, as ReadXml requires.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.UserCount, new int?(this.UserCount));
        }

        /// <summary>
        /// Used to store the xml tags associated with the various fields of this for reading and writing to xml
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "roleInfo";

            public const string ID = "id";
            public const string Name = "name";
            public const string Description = "description";
            public const string UserCount = "userCount";
        }
    }
}
