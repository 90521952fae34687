using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This class is a serializable TRACer role object which roles will be managed by Role Management
    /// </summary>
    /// <remarks>
    /// <para>NOTE: This class was ported from TRACer 2.8.0 (no change), see $ Revision $.</para>
    /// </remarks>
    public class Role : Framework.XmlConvertableBase
    {
        /// <summary>
        /// Constructor instance of the Role class. Initializes the object to default values.
        /// </summary>
        public Role() { }

        /// <summary>
        /// Constructor to instantiate an instance of the Role based on all the parameters
        /// </summary>
        /// <param name="id">identifier for the employee to initialize this role instance to.</param>
        /// <param name="name">name for the employee to initialize this role instance to.</param>
        /// <param name="description">description for the employee to initialize this role instance to.</param>
        public Role(int id, string name, string descrption)
        {
            // Assignments go through the private setters, so the name and description checks also
            // apply here.
            ID = id;
            Name = name;
            Description = descrption;
        }

        private int _id;
        private string _name;
        private string _description;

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
                // Name must be 1 to 100 characters and may not be null; a failing value throws
                // before the field changes.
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
        /// Gets the appropriate element name for this class's root xml element
        /// </summary>
        public override string XmlTagRoot
        {
            get { return Role.XmlTag.Root; }
        }

        /// <summary>
        /// Reads this instance as xml from the specified XmlReader.
        /// </summary>
        /// <param name="xmlReader">XmlReader to read this instance from.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Reading goes through the validating setters, so invalid XML values throw here.
            this.ID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ID);
            this.Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
            // An absent description reads as null, which the setter accepts.
            this.Description = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Description);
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
        }

        /// <summary>
        /// Used to store the xml tags associated with the various fields of this for reading and writing to xml
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "role";
            public const string ID = "id";
            public const string Name = "name";
            public const string Description = "description";
        }
    }
}
