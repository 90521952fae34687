using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This class holds all the information related to a specific TRACer role. 
    /// </summary>
    /// <remarks>
    /// <para>NOTE: This class was ported from TRACer 2.8.0 (no change), see $ Revision $.</para>
    /// </remarks>
    public class RoleDetail : Framework.XmlConvertableBase
    {
        /// <summary>
        /// Constructor to instantiate an instance of the RoleDetail 
        /// </summary>
        public RoleDetail() 
        {
            // Both lists start empty so ReadXml can clear and fill them without null checks.
            _permissionIDs = new List<int>();
            _users = new List<User>();
        }

        /// <summary>
        /// Constructor to instantiate an instance of the RoleDetail 
        /// </summary>
        /// <param name="id">Unique id for this role.</param>
        /// <param name="name">Name of this role.</param>
        /// <param name="description">Short description of this role.</param>
        /// <param name="permissionIDs">List of the unique ids for all the permissions for this role.</param>
        /// <param name="users">List of users in this role.</param>
        public RoleDetail(int id, string name, string description,
            IList<int> permissionIDs, IList<User> users)
        {
            ID = id;
            Name = name;
            Description = description;
            // The incoming lists are copied, so later changes to the caller's lists do not affect
            // this role.
            _permissionIDs = new List<int>(permissionIDs);
            _users = new List<User>(users);
        }

        private int? _id;
        private string _name;
        private string _description;
        private List<int> _permissionIDs;
        private List<User> _users;


        /// <summary>
        /// Gets or sets the TRACer role ID.
        /// </summary>
        public int? ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Gets or sets the TRACer role name
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                // Name must be 1 to 100 characters and non-null.
                Asserter.AssertIsValidString("Name", value, 1, 100, false);
                _name = value;
            }
        }

        /// <summary>
        /// Gets or sets the description of the current role
        /// </summary>
        public string Description
        {
            get { return _description; }
            set
            {
                // RoleDetail allows descriptions up to 200 characters, while Role and RoleInfo
                // allow 100.
                Asserter.AssertIsValidString("Description", value, 0, 200, true);
                _description = value;
            }
        }


        /// <summary>
        /// Gets or sets the list of permission IDs this role contains
        /// </summary>
        public List<int> PermissionIDs
        {
            get { return _permissionIDs; }
            // The setter copies the list; passing null throws, since the List constructor rejects
            // a null collection.
            set { _permissionIDs = new List<int>(value); }
        }

        /// <summary>
        /// Gets or sets the users of the current role
        /// </summary>
        public List<User> Users
        {
            get { return _users; }
            // The setter copies the list, so the caller's list is not shared and null throws.
            set { _users = new List<User>(value); }
        }


        /// <summary>
        /// Gets the appropriate element name for this class's root xml element
        /// </summary>
        public override string XmlTagRoot
        {
            get { return RoleDetail.XmlTag.Root; }
        }

        /// <summary>
        /// Reads this instance as xml from the specified XmlReader.
        /// </summary>
        /// <param name="xmlReader">XmlReader to read this instance from.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            ID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ID);
            Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
            Description = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Description);

            // Existing permissions are cleared so a reused instance holds only what was just read.
            _permissionIDs.Clear();
            // This checks the current element, expected to be permissionIDs, for being
            // self-closing without naming it first.
            if (xmlReader.IsEmptyElement)
            {
                xmlReader.Read();
            }
            else
            {
                xmlReader.ReadStartElement(XmlTag.PermissionIDs);

                // The loop stops on the closing permissionIDs tag; each item element is named
                // "id", the same as the role ID tag.
                while (xmlReader.Name != XmlTag.PermissionIDs)
                {
                    _permissionIDs.Add(XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.PermissionID));
                }

                // Jump over the remaining end elements.
                xmlReader.ReadEndElement();
            }

            _users.Clear();
            CollectionXmlConverter.ReadFullXml<User>(xmlReader, _users, XmlTag.Users);
        }

        /// <summary>
        /// Writes this instance as xml to the specified XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">XmlWriter to write this instance to.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, _id);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, _name);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Description, _description);

            // The permissionIDs wrapper is always written, even when empty, because ReadXml
            // requires it to be present.
            xmlWriter.WriteStartElement(XmlTag.PermissionIDs);
            foreach (int permissionID in _permissionIDs)
            {
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag. PermissionID
                    , permissionID);
            }
            xmlWriter.WriteEndElement();
            CollectionXmlConverter.WriteFullXml<User>(xmlWriter, _users, XmlTag.Users);
        }

        /// <summary>
        /// Used to store the xml tags associated with the various fields of this for reading and writing to xml
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "roleDetail";

            public const string ID = "id";
            public const string Name = "name";
            public const string Description = "description";
            public const string PermissionIDs = "permissionIDs";
            public const string PermissionID = "id";
            public const string Users = "users";
        }
    }
}
