/*
 * Asks for users to be added to and removed from a role, with users identified by integer IDs, and
 * serializes that request to and from XML. WriteXml emits the role detail if present, then an
 * addUsers wrapper holding one addUserID element per ID, then a removeUsers wrapper of the same
 * shape. ReadXml walks the reader through those elements in the same order and expects it to be
 * positioned on each wrapper in turn.
 */
using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// In some cases this request may be used for nonrole-based/standlone users.
    /// </summary>
    public class MT9120Request : XmlConvertableBase
    {
        private RoleDetail _roleDetail;
        private List<int> _addUsers;
        private List<int> _removeUsers;

        #region Constructors

        public RoleDetail RoleDetail
        {
            get { return _roleDetail; }
            set { _roleDetail = value; }
        }

        public List<int> AddUsers
        {
            get { return _addUsers; }
            set { _addUsers = value; }
        }

        public List<int> RemoveUsers
        {
            get { return _removeUsers; }
            set { _removeUsers = value; }
        }

        /// <summary>
        /// Constructor for MT9120Request
        /// </summary>
        public MT9120Request()
        {
            _roleDetail = new RoleDetail();
            _addUsers = new List<int>();
            _removeUsers = new List<int>();
        }

        /// <summary>
        /// Constructor for MT9120Request
        /// </summary>
        public MT9120Request(RoleDetail roleDetail, List<int> addUsers, List<int> removeUsers)
        {
            RoleDetail = roleDetail;
            AddUsers = addUsers;
            RemoveUsers = removeUsers;
        }

        #endregion

        #region Private Methods

        private sealed class XmlTag
        {
            public const string Root = "mt9120Request";
            public const string RoleDetail = "roleDetail";
            public const string AddRoleUsers = "addUsers";
            public const string AddRoleUserID = "addUserID";
            public const string RemoveRoleUsers = "removeUsers";
            public const string RemoveRoleUserID = "removeUserID";
        }

        #endregion

        #region XmlConvertableBase Methods

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            if (xmlReader.Name == XmlTag.RoleDetail)
            {
                _roleDetail.ReadFullXml(xmlReader);
            }

            // Clearing first means reading into an object that already holds IDs replaces them
            // rather than appending to them.
            _addUsers.Clear();
            // An empty wrapper such as <addUsers /> has no end tag, so a single Read steps past
            // it; XmlWriter produces that short form when WriteXml writes the wrapper with no IDs
            // inside.
            if (xmlReader.IsEmptyElement)
            {
                xmlReader.Read();
            }
            else
            {
                xmlReader.ReadStartElement(XmlTag.AddRoleUsers);
                // Each pass reads one addUserID element, and the loop stops when the reader
                // reaches the closing addUsers tag. For IDs 5 and 7 it adds two values and stops
                // on </addUsers>.
                while (xmlReader.Name != XmlTag.AddRoleUsers)
                {
                    _addUsers.Add(XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.AddRoleUserID));
                }
                // Consumes the closing tag so the reader sits on the removeUsers wrapper for the
                // next block.
                xmlReader.ReadEndElement();
            }

            _removeUsers.Clear();
            // Same empty-element handling as for addUsers, applied to the removeUsers wrapper.
            if (xmlReader.IsEmptyElement)
            {
                xmlReader.Read();
            }
            else
            {
                xmlReader.ReadStartElement(XmlTag.RemoveRoleUsers);
                while (xmlReader.Name != XmlTag.RemoveRoleUsers)
                {
                    _removeUsers.Add(XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RemoveRoleUserID));
                }
                xmlReader.ReadEndElement();
            }
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            if (_roleDetail != null)
            {
                _roleDetail.WriteFullXml(xmlWriter);
            }

            // The wrapper is always written, even for an empty list, because ReadXml expects an
            // element at this position.
            xmlWriter.WriteStartElement(XmlTag.AddRoleUsers);
            foreach (int roleUserID in _addUsers)
            {
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AddRoleUserID, roleUserID);
            }
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement(XmlTag.RemoveRoleUsers);
            foreach (int roleUserID in _removeUsers)
            {
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RemoveRoleUserID, roleUserID);
            }
            xmlWriter.WriteEndElement();
        }

        #endregion
    }
}
