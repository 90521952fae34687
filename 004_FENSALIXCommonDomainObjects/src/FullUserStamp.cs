/*
 * A user stamp that embeds the full User object after the base stamp elements. Its constructors
 * take the user ID from the given User, and readXml and writeXml hand the nested content to
 * User.ReadFullXml and User.WriteFullXml.
 */
using System;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("FullUserStamp: {UserID} {User.DisplayName}")]
    public sealed class FullUserStamp : UserStampBase
    {
        #region Fields
        public User _user;
        #endregion

        #region Constructors
        public FullUserStamp()
        {
        }

        /// <summary>
        /// Reads user.ID before anything else, so a null user throws NullReferenceException.
        /// </summary>
        public FullUserStamp(User user, DateTime? stampDateTime)
            : base(user.ID, stampDateTime)
        {
            _user = user;
        }

        public FullUserStamp(User user, String machineName, DateTime? stampDateTime)
            : base(user.ID, machineName, stampDateTime)
        {
            _user = user;
        }
        #endregion

        #region Properties
        public User User
        {
            get { return _user; }
        }

        public static String XmlRootTag { get { return XmlTag.Root; } }

        #endregion

        #region Generated Methods
        protected override string xmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        protected override void readXml(System.Xml.XmlReader xmlReader)
        {
            // A fresh User is created on each read, replacing any previous one.
            this._user = new User();
            this._user.ReadFullXml(xmlReader);
        }

        protected override void writeXml(System.Xml.XmlWriter xmlWriter)
        {
            // A stamp built with the parameterless constructor has no user until ReadXml runs, and
            // the assert stops it from being written in that state.
            Asserter.AssertIsNotNull("User", _user);
            this._user.WriteFullXml(xmlWriter);
        }
        #endregion

        #region Xml Tags
        private class XmlTag
        {
            public const String Root = "fullUserStamp";
        }
        #endregion
    }
}
