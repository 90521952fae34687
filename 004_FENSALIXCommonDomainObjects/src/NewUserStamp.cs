/*
 * A user stamp holding only the base user ID, machine name and time, with no extra XML content.
 */
using System;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("NewUserStamp: {UserID}")]
    public sealed class NewUserStamp : UserStampBase
    {
        #region Constructors
        public NewUserStamp()
        {
        }

        /// <summary>
        /// Stamps the current local time; the base constructor supplies the machine name from
        /// EnvironmentUtility.
        /// </summary>
        public NewUserStamp(Int32 userID) : base(userID, DateTime.Now) {}
        #endregion

        #region Properties
        public static String XmlRootTag { get { return XmlTag.Root; } }
        #endregion
        #region Generated Methods
        protected override string xmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Empty because UserStampBase reads and writes every value before these hooks run.
        /// </summary>
        protected override void readXml(System.Xml.XmlReader xmlReader) { }

        protected override void writeXml(System.Xml.XmlWriter xmlWriter) { }
        #endregion

        #region Xml Tags
        private class XmlTag
        {
            public const String Root = "newUserStamp";
        }
        #endregion
    }
}
