/*
 * Requests a work assignment by its 64-bit ID, with two flags: one for locking its work file and
 * one for forcing past an existing lock. The message is serialized under the mT0328Request root.
 * The one-argument constructor sets both flags to false and the three-argument one takes them as
 * given. The properties have private setters, so after construction only ReadXml changes them. All
 * three elements are required on both read and write, in the same order.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class MT0328Request : XmlConvertableBase
    {
        #region Construction

        /// <summary>
        /// Constructor for this class. This constructor is required for XML deserialization.
        /// </summary>
        public MT0328Request()
        {
            // Intentionally left blank
        }

        /// <summary>
        /// An overloaded constructor
        /// </summary>
        public MT0328Request(long assignmentID)
            : this()
        {
            // Equivalent to calling the three-argument constructor with false for both flags.
            AssignmentID = assignmentID;
            LockWorkFile = false;
            ForceLockOverride = false;
        }

        /// <summary>
        /// An overloaded constructor
        /// </summary>
        public MT0328Request(long assignmentID, bool lockWorkFile, bool forceLockOverride)
            : this()
        {
            // No combination of the flags is rejected; for example, ForceLockOverride true with
            // LockWorkFile false is stored as given.
            AssignmentID = assignmentID;
            LockWorkFile = lockWorkFile;
            ForceLockOverride = forceLockOverride;
        }

        #endregion

        #region Properties

        public long AssignmentID { get; private set; }
        public bool LockWorkFile { get; private set; }
        public bool ForceLockOverride { get; private set; }

        #endregion

        #region XmlConvertableBase Members

        private static class XmlTag
        {
            public const string Root = "mT0328Request";
            public const string AssignmentID = "assignmentID";
            public const string LockWorkFile = "lockWorkFile";
            public const string ForceLockOverride = "forceLockOverride";
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }
        public override void ReadXml(XmlReader xmlReader)
        {
            // All three reads use the required helpers, so ReadXml supplies no fallback value for
            // a missing ID or flag.
            AssignmentID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.AssignmentID);
            LockWorkFile = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.LockWorkFile);
            ForceLockOverride = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.ForceLockOverride);
        }
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The write order here must match the read order in ReadXml: ID, lock flag, override
            // flag.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AssignmentID, AssignmentID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LockWorkFile, LockWorkFile);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ForceLockOverride, ForceLockOverride);
        }

        #endregion
    }
}
