using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The request for service agent MT6222: UnlockDispatch.
    /// </summary>
    public class MT6222Request : XmlConvertableBase
    {
        #region Constructors

        /// <summary>
        /// UnlockDispatch request messages should generally be constructed using the three parameter constructor,
        /// but this constructor is present for XML deserialization purposes.
        /// </summary>
        public MT6222Request()
        {
        }

        /// <summary>
        /// A constructor for requests for service agent MT6222: UnlockDispatch.
        /// </summary>
        /// <param name="dispatchID">The dispatch identifier.</param>
        /// <param name="userID">The user identifier.</param>
        /// <param name="machineName">The machine name.</param>
        public MT6222Request(Int64 dispatchID,
                             Int32 userID,
                             String machineName)
        {
            // The user and machine identify whose lock is being released.
            this.DispatchID = dispatchID;
            this.UserID = userID;
            this.MachineName = machineName;
        }

        #endregion

        #region Properties

        public Int64 DispatchID { get; private set; }
        public Int32 UserID { get; private set; }
        public String MachineName { get; private set; }

        #endregion

        #region Xml Serializable Overrides

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// All three elements are required and are read in the order WriteXml writes them.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            this.DispatchID = xmlReader.ReadRequiredElementAsInt64(XmlTag.DispatchID);
            this.UserID = xmlReader.ReadRequiredElementAsInt32(XmlTag.UserID);
            this.MachineName = xmlReader.ReadRequiredElement(XmlTag.MachineName);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.DispatchID, this.DispatchID);
            xmlWriter.WriteRequiredElement(XmlTag.UserID, this.UserID);
            xmlWriter.WriteRequiredElement(XmlTag.MachineName, this.MachineName);
        }

        #endregion

        #region Xml Tag Class

        private static class XmlTag
        {
            public const String Root = "mt6222Request";
            public const String DispatchID = "dispatchID";
            public const String UserID = "userID";
            public const String MachineName = "machineName";
        }

        #endregion
    }
}
