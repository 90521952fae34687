/*
 * Carries a user ID and a replacement password, and reads or writes both as required XML elements
 * in that order.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT0323Request : XmlConvertableBase
    {
        #region XmlTag

        [SuppressMessage("Microsoft.Performance", "CA1812")]
        static class XmlTag
        {
            public const string Root = "mt0323Request";
            public const string UserID = "userID";
            public const string UpdatedPassword = "updatedPassword";
        }

        #endregion
        #region Fields

        private int _userID;
        private string _updatedPassword;
        #endregion

        #region Constructor

        public MT0323Request()
        {
        }

        public MT0323Request(int userID, string updatedPassword)
        {
            _userID = userID;
            // Goes through the property so the setter's non-empty check also covers constructed
            // requests. The user ID is assigned straight to its field because it has no check.
            UpdatedPassword = updatedPassword;
        }
        #endregion

        #region Properties
        public int UserID
        {
            get { return _userID; }
            private set { _userID = value; }
        }

        public string UpdatedPassword
        {
            get { return _updatedPassword; }
            // Both construction and ReadXml assign through this setter, so every stored value has
            // gone through the null-or-empty assertion first.
            private set
            {
                Asserter.AssertIsNotNullOrEmptyString("UpdatedPassword", value);
                _updatedPassword = value;
            }
        }
        #endregion

        #region Overrides
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            UserID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.UserID);
            // UserID is read before UpdatedPassword, matching the element order WriteXml uses.
            UpdatedPassword = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.UpdatedPassword);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UserID, UserID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UpdatedPassword, UpdatedPassword);
        }
        #endregion
    }
}
