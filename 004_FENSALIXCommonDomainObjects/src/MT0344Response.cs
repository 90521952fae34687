using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    //------------------------------------------------------------------------------------------------
    /// <summary>
    /// This class represents the information returned from the ReleaseRepairOrderLock request.
    /// </summary>
    public class MT0344Response : XmlConvertableBase
    {
        #region XmlTag
        static class XmlTag
        {
            public const string Root = "mt0344Response";
            public const string ReleaseLockResult = "releaseLockResult";
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public MT0344Response() { }

        /// <summary>
        /// Constructor for when lock was successfully released/not locked by anyone else.
        /// </summary>
        /// <param name="releaseLockResult">Should always be TRUE</param>
        public MT0344Response(bool releaseLockResult)
        {
            // Only true is accepted; a failed release has to use the constructor taking the lock
            // holder's stamp.
            Asserter.Assert(releaseLockResult, "Invalid parameter detected on constructor of MT0344Response");

            this.ReleaseLockResult = releaseLockResult;
            this.LockedByUserStamp = null;
        }

        /// <summary>
        /// Construct for when someone else has lock so we could not release it.
        /// </summary>
        /// <param name="lockedByUserStamp">Contains information about the user who has workfile lock</param>
        public MT0344Response(UserStampBase lockedByUserStamp)
        {
            this.ReleaseLockResult = false;

            // A failed release always names who holds the lock, so this stamp must be non-null.
            Asserter.AssertIsNotNull("LockedByUserStamp", lockedByUserStamp);
            
            this.LockedByUserStamp = lockedByUserStamp;
        }
        #endregion

        #region ReleaseLockResult
        /// <summary>
        /// Indicates whether the lock was released
        /// </summary>
        public bool ReleaseLockResult
        {
            // The public setters allow combinations that the constructors rule out, such as a true
            // result together with a stamp.
            get { return _releaseLockResult; }
            set { _releaseLockResult = value; }
        }
        bool _releaseLockResult;
        #endregion

        #region LockedByUserStamp
        /// <summary>
        /// Contains information about the user who has lock on the workfile
        /// </summary>
        public UserStampBase LockedByUserStamp
        {
            get { return _lockedByUserStamp; }
            set { _lockedByUserStamp = value; }
        }
        UserStampBase _lockedByUserStamp;
        #endregion

        #region XmlTagRoot
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        #endregion

        #region ReadXml
        public override void ReadXml(XmlReader xmlReader)
        {
            this._releaseLockResult = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.ReleaseLockResult);
            // The stamp is optional; when it is absent the field stays null, matching a successful
            // release.
            this._lockedByUserStamp = UserStampSerializationFactory.CreateOptional(xmlReader);
        }
        #endregion

        #region WriteXml
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReleaseLockResult, this._releaseLockResult);

            // A stamp is written only if one is present, so a successful release carries just the
            // boolean.
            if (this._lockedByUserStamp != null)
            {
                this._lockedByUserStamp.WriteFullXml(xmlWriter);
            }
        }
        #endregion
    }
}
