/*
 * Holds an application user's ID, name, password, active flag and list of role IDs, and converts
 * them to and from XML through XmlUtility. WriteXml emits id, userName, password and isActive in
 * that order, then a roleIDs element with one id element per role. ReadXml expects exactly that
 * order, because it reads each element in sequence from the reader's current position.
 */
using System;
using System.Collections.Generic;

using FENSALIX.Framework.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// AppUser object class.
    /// </summary>
    [Serializable]
    public sealed class AppUser : XmlConvertableBase
    {
        #region Fields (4)

        /// <summary>
        /// Starts as an empty list so ReadXml and WriteXml can use it without a null check; the
        /// RoleIDs setter replaces the list reference itself.
        /// </summary>
        private List<Int32> _roleIDs = new List<int>();

        /// <summary>
        /// Nullable so a user can have no ID; ReadXml and WriteXml treat it as an optional element.
        /// </summary>
        private Int32? _id;
        private String _userName;
        private String _password;
        private Boolean _isActive;

        #endregion Fields

        #region Constructors (1) 
        #region Default Constants

        public class DefaultConstants
        {
            public static Int32 ConfigurationProfileID = 1;
        }

        #endregion

        #endregion Constructors

        #region Properties (5) 

        /// <summary>
        /// ID
        /// </summary>
        public Int32? ID
        {
            get { return this._id; }
            set { this._id = value; }
        }

        /// <summary>
        /// UserName
        /// </summary>
        public String UserName
        {
            get { return this._userName; }
            set { this._userName = value; }
        }

        /// <summary>
        /// Password
        /// </summary>
        public String Password
        {
            get { return this._password; }
            set { this._password = value; }
        }

        /// <summary>
        /// IsActive
        /// </summary>
        public Boolean IsActive
        {
            get { return this._isActive; }
            set { this._isActive = value; }
        }

        /// <summary>
        /// RoleIDs
        /// </summary>
        public List<Int32> RoleIDs
        {
            get { return this._roleIDs; }
            set { this._roleIDs = value; }
        }

        #endregion Properties

        #region IXmlConvertable Members

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            this.ID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ID);
            this.UserName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.UserName);
            this.Password = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Password);
            this.IsActive = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsActive);

            // Cleared first so reading into an existing object replaces its roles instead of
            // appending to them.
            this._roleIDs.Clear();
            // An empty role list is written as a self-closing roleIDs element with no end tag to
            // consume, so a single Read steps past it.
            if (xmlReader.IsEmptyElement)
            {
                xmlReader.Read();
            }
            else
            {
                xmlReader.ReadStartElement(XmlTag.RoleIDs);
                // Reads one id child per pass until the reader sits on the roleIDs end tag; for
                // <roleIDs><id>3</id><id>7</id></roleIDs> the list becomes 3, 7.
                while (xmlReader.Name != XmlTag.RoleIDs)
                {
                    this._roleIDs.Add(XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RoleID));
                }
                xmlReader.ReadEndElement();
            }
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, this.ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UserName, this.UserName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Password, this.Password);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsActive, this.IsActive);

            // Always written, even with no roles, because ReadXml expects the roleIDs element to
            // be present.
            xmlWriter.WriteStartElement(XmlTag.RoleIDs);
            foreach (Int32 roleID in this._roleIDs)
            {
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RoleID, roleID);
            }
            xmlWriter.WriteEndElement();
        }
        #endregion

        #region Xml Tags (1) 

        private class XmlTag
        {
            public const String Root = "appUser";
            public const String ID = "id";
            public const String UserName = "userName";
            public const String Password = "password";
            public const String IsActive = "isActive";
            public const String RoleIDs = "roleIDs";
            /// <summary>
            /// Same tag text as ID; the two are told apart only by position, since role ids appear
            /// inside roleIDs.
            /// </summary>
            public const String RoleID = "id";
        }
        #endregion
    }
}
