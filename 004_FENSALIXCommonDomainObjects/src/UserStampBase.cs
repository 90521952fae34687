/*
 * Base for user stamps: it stores a user ID, a machine name cut to at most 20 characters and an
 * optional action time, all set only through constructors or ReadXml. ReadXml and WriteXml handle
 * these three elements first and then call the abstract readXml and writeXml hooks, so subclass
 * content always follows them. XmlTagRoot returns the subclass's xmlTagRoot.
 */
using System;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [Serializable]
    public abstract class UserStampBase : XmlConvertableBase, IUserStamp
    {
        #region Fields
        private Int32 _userID;
        private String _machineName;
        private DateTime? _actionDateTime;
        #endregion

        #region Constructors
        protected UserStampBase()
        {
        }

        /// <summary>
        /// Takes the machine name from EnvironmentUtility; the three-argument overload lets the
        /// caller supply it instead.
        /// </summary>
        protected UserStampBase(Int32 userID, DateTime? actionDateTime)
        {
            this.UserID = userID;
            this.MachineName = EnvironmentUtility.MachineName;
            this.ActionDateTime = actionDateTime;
        }

        protected UserStampBase(Int32 userID, String machineName, DateTime? actionDateTime)
        {
            this.UserID = userID;
            this.MachineName = machineName;
            this.ActionDateTime = actionDateTime;
        }
        #endregion

        #region Properties
        public Int32 UserID
        {
            get { return _userID; }
            private set { _userID = value; }
        }

        public String MachineName
        {
            get { return _machineName; }
            private set
            {
                // Null becomes an empty string. Longer names are cut, so a 25-character name keeps
                // only its first 20 characters, and the same limit applies to names read from XML.
                _machineName = String.Empty;
                if (value!=null)
                {
                    _machineName = value.Substring(0, value.Length > 20 ? 20 : value.Length);
                }
            }
        }

        public DateTime? ActionDateTime
        {
            get { return _actionDateTime; }
            private set { _actionDateTime = value; }
        }
        #endregion

        #region IXmlConvertable Members

        public override String XmlTagRoot
        {
            get { return xmlTagRoot; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            this.UserID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.UserID);
            this.MachineName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.MachineName);
            this.ActionDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ActionDateTime);
            // The subclass hook runs after the base elements, matching the order WriteXml writes
            // them.
            this.readXml(xmlReader);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UserID, this.UserID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.MachineName, this.MachineName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ActionDateTime, this.ActionDateTime);
            this.writeXml(xmlWriter);
        }
        #endregion

        #region Abstractions
        protected abstract String xmlTagRoot { get; }
        protected abstract void readXml(System.Xml.XmlReader xmlReader);
        protected abstract void writeXml(System.Xml.XmlWriter xmlWriter);
        #endregion
        #region Xml Tags 

        private class XmlTag
        {
            public const String UserID = "userID";
            public const String MachineName = "machineName";
            public const String ActionDateTime = "actionDateTime";
        }
        #endregion
    }
}
