/*
 * Carries a role's detail together with the repairer permission groups and the users tied to that
 * role, and converts itself to and from XML through the XmlConvertableBase overrides. WriteXml
 * emits the role detail, then the permissions collection, then the users collection. ReadXml
 * consumes them in that same order, so the two methods must be changed together.
 */
using System.Xml;

using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// MT9110Response is returned from the repair facility in response to a MT9110Request
    /// </summary>
    public class MT9110Response : XmlConvertableBase
    {
        private RoleDetail _roleDetail;
        private System.Collections.Generic.List<PermissionGroup> _repairerPermissions;
        private System.Collections.Generic.List<User> _users;

        /// <summary>
        /// Creates empty instances so ReadXml has a RoleDetail and two lists to fill in place. The
        /// properties have no setters, so the constructors are the only way to supply data.
        /// </summary>
        public MT9110Response()
        {
            _roleDetail = new RoleDetail();
            _repairerPermissions = new System.Collections.Generic.List<PermissionGroup>();
            _users = new System.Collections.Generic.List<User>();
        }


        /// <summary>
        /// Stores the given objects by reference, so the caller's lists and this response share the
        /// same instances and later changes to one show in the other.
        /// </summary>
        public MT9110Response(RoleDetail roleDetail,
            System.Collections.Generic.List<PermissionGroup> repairerPermissions,
            System.Collections.Generic.List<User> users)
        {
            _roleDetail = roleDetail;
            _repairerPermissions = repairerPermissions;
            _users = users;
        }

        public RoleDetail RoleDetail
        {
            get { return _roleDetail; }
        }

        public System.Collections.Generic.List<PermissionGroup> RepairerPermissions
        {
            get { return _repairerPermissions; }
        }

        public System.Collections.Generic.List<User> Users
        {
            get { return _users; }
        }

        #region Xml Methods

        private class XmlTag
        {
            public const string Root = "mt9110Response";
            public const string RoleDetail = "roleDetail";
            public const string RepairerPermissions = "repairerPermissions";
            public const string Users = "users";
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// The role detail is read only when the reader already sits on a roleDetail element, so a
        /// message without one leaves the existing RoleDetail unchanged. The two collections are
        /// then read by their wrapper tags, permissions before users.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            if (xmlReader.Name == XmlTag.RoleDetail)
            {
                _roleDetail.ReadFullXml(xmlReader);
            }
            CollectionXmlConverter.ReadFullXml<PermissionGroup>(xmlReader, _repairerPermissions, XmlTag.RepairerPermissions);
            CollectionXmlConverter.ReadFullXml<User>(xmlReader, _users, XmlTag.Users);
        }

        /// <summary>
        /// A null RoleDetail writes no element, which the tag check in ReadXml tolerates when the
        /// message is read back.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            if (_roleDetail != null)
            {
                _roleDetail.WriteFullXml(xmlWriter);
            }
            CollectionXmlConverter.WriteFullXml<PermissionGroup>(xmlWriter, _repairerPermissions, XmlTag.RepairerPermissions);
            CollectionXmlConverter.WriteFullXml<User>(xmlWriter, _users, XmlTag.Users);
        }
        #endregion

    }

}
