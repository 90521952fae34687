using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The response message sent from service agent MT6222: UnlockDispatch to indicate the outcomes.
    /// </summary>
    public sealed class MT6222Response : XmlVersionConvertableBase
    {
        #region Constructors

        /// <summary>
        /// A default constructor for MT6222Response that is primarily meant for deserialization purposes.
        /// </summary>
        public MT6222Response()
        {
        }

        /// <summary>
        /// A constructor for MT6222Response that accepts parameters for all of its settable properties.
        /// </summary>
        /// <param name="lockingUserStamp">
        /// The locking user stamp that can be used by the end-user to comprehend what user is currently
        /// locking the dispatch and what machine the user is on. This is supplied on the MT6221 (LockDispatch)
        /// response to service agent MT6222 (UnlockDispatch), but could be null if there in fact is no such
        /// lock for the given dispatch.
        /// </param>
        public MT6222Response(FullUserStamp lockingUserStamp)
        {
            this.LockingUserStamp = lockingUserStamp;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The locking user stamp that can be used by the end-user to comprehend what user is currently
        /// locking the dispatch and what machine the user is on. This is supplied on the MT6221 (LockDispatch)
        /// response to service agent MT6222 (UnlockDispatch), but could be null if there in fact is no such
        /// lock for the given dispatch.
        /// </summary>
        public FullUserStamp LockingUserStamp { get; private set; }

        #endregion

        #region XmlSerializable Overrides

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// The stamp is read only when the reader is on a FullUserStamp root element, so a response
        /// written with no lock reads back as null.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            if (xmlReader.Name == FullUserStamp.XmlRootTag)
            {
                this.LockingUserStamp = new FullUserStamp();
                this.LockingUserStamp.Deserialize(xmlReader);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            // A null stamp, meaning no lock exists, writes nothing, which the name check in
            // ReadXml relies on.
            if (this.LockingUserStamp != null)
            {
                // Written under the stamp's own root tag rather than the lockingUserStamp tag
                // defined below, so the read side matches on FullUserStamp.XmlRootTag.
                this.LockingUserStamp.WriteFullXml(xmlWriter);
            }
        }

        #endregion

        #region Xml Tag Class

        private static class XmlTag
        {
            public const String Root = "mt6222Response";
            public const String LockingUserStamp = "lockingUserStamp";
        }

        #endregion
    }
}
