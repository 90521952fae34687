using System;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("StandardUserStamp: {UserID} {User.DisplayName}")]
    public sealed class StandardUserStamp : UserStampBase
    {
        #region Constructors
        public StandardUserStamp()
        {
        }

        /// <summary>
        /// Stamps the current machine name together with the given time.
        /// </summary>
        public StandardUserStamp(Int32 userID, DateTime? stampDateTime)
            : base(userID, stampDateTime) { }

        public StandardUserStamp(Int32 userID, String machineName, DateTime? stampDateTime)
            : base(userID, machineName, stampDateTime) {}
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
        /// Both overrides are intentionally empty, so the XML holds only userID, machineName and
        /// actionDateTime under the standardUserStamp root.
        /// </summary>
        protected override void readXml(System.Xml.XmlReader xmlReader)
        {
            // NOTE: There are no additional xml values that a Standard UserStamp 'has', it
            // merely has the base values.  This is just a convenience object.
            return;
        }

        protected override void writeXml(System.Xml.XmlWriter xmlWriter)
        {
            // NOTE: There are no additional xml values that a Standard UserStamp 'has', it
            // merely has the base values.  This is just a convenience object.
            return;
        }
        #endregion

        #region Xml Tags
        /// <summary>
        /// The root tag name is what sets this stamp apart from newUserStamp in the XML.
        /// </summary>
        private class XmlTag
        {
            public const String Root = "standardUserStamp";
        }
        #endregion
    }
}
