using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The request for service agent MT6221: LockDispatch.
    /// </summary>
    public class MT6221Request : XmlConvertableBase
    {
        #region Constructors

        /// <summary>
        /// LockDispatch request messages should generally be constructed using the five parameter constructor,
        /// but this constructor is present for XML deserialization purposes.
        /// </summary>
        public MT6221Request()
        {
        }

        /// <summary>
        /// A constructor for requests for service agent MT6221: LockDispatch.
        /// </summary>
        /// <param name="dispatchID">The dispatch identifier.</param>
        /// <param name="userID">The user identifier.</param>
        /// <param name="machineName">The machine name.</param>
        /// <param name="forceOverride">
        /// Force override indicates to the system that the end-user does not want or does not need to
        /// know explicitly if there is another user already editing the dispatch. It basically means
        /// to override any existing lock in the database.
        /// </param>
        /// <param name="reOpen">Specifies whether this dispatch is being re-opened.</param>
        public MT6221Request(Int64 dispatchID,
                             Int32 userID,
                             String machineName,
                             Boolean forceOverride,
                             Boolean reOpen)
        {
            // Unlike MT6210Request, the machine name is taken from the caller rather than from the
            // local environment.
            this.DispatchID = dispatchID;
            this.UserID = userID;
            this.MachineName = machineName;
            // When true the lock is taken over even if another user holds it, rather than being
            // reported back to the caller.
            this.ForceOverride = forceOverride;
            this.ReOpen = reOpen;
        }

        #endregion

        #region Properties

        public Int64 DispatchID { get; private set; }
        public Int32 UserID { get; private set; }
        public String MachineName { get; private set; }
        public Boolean ForceOverride { get; private set; }
        public Boolean ReOpen { get; private set; }

        #endregion

        #region Xml Serializable Overrides

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Every element is required, so a message missing any of them fails to read; the order
        /// must match WriteXml.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            this.DispatchID = xmlReader.ReadRequiredElementAsInt64(XmlTag.DispatchID);
            this.UserID = xmlReader.ReadRequiredElementAsInt32(XmlTag.UserID);
            this.MachineName = xmlReader.ReadRequiredElement(XmlTag.MachineName);
            this.ForceOverride = xmlReader.ReadRequiredElementAsBoolean(XmlTag.ForceOverride);
            this.ReOpen = xmlReader.ReadRequiredElementAsBoolean(XmlTag.ReOpen);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.DispatchID, this.DispatchID);
            xmlWriter.WriteRequiredElement(XmlTag.UserID, this.UserID);
            xmlWriter.WriteRequiredElement(XmlTag.MachineName, this.MachineName);
            xmlWriter.WriteRequiredElement(XmlTag.ForceOverride, this.ForceOverride);
            xmlWriter.WriteRequiredElement(XmlTag.ReOpen, this.ReOpen);
        }

        #endregion

        #region Xml Tag Class

        private static class XmlTag
        {
            public const String Root = "mt6221Request";
            public const String DispatchID = "dispatchID";
            public const String UserID = "userID";
            public const String MachineName = "machineName";
            public const String ForceOverride = "forceOverride";
            public const String ReOpen = "reOpen";
        }

        #endregion
    }
}
