using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    //------------------------------------------------------------------------------------------------
    /// <summary>
    /// The request for getting the RepairOrder.
    /// </summary>
    public class MT0351Request : XmlConvertableBase
    {
        #region XmlTag
        static class XmlTag
        {
            public const string Root = "mt0351Request";
            public const string RepairOrderID = "repairOrderID";
            public const string LockWorkFile = "lockWorkFile";
            public const string ForceLockOverride = "forceLockOverride";
            public const string AllowNotFound = "allowNotFound";
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Xml Serialization Constructor
        /// </summary>
        public MT0351Request() { }

        /// <summary>
        /// Gets an existing RepairOrder, without locking the workfile.
        /// </summary>
        /// <param name="repairOrderID">The RepairOrderID of the RepairOrder to get.</param>
        public MT0351Request(Int64 repairOrderID, bool allowNotFound)
        {
            this.RepairOrderID = repairOrderID;
            // This overload never locks, so it also never forces a lock override.
            this.LockWorkFile = false;
            this.ForceLockOverride = false;
            this.AllowNotFound = allowNotFound;
        }

        /// <summary>
        /// Gets an new or existing repair order.
        /// </summary>
        /// <param name="repairOrderID">The RepairOrderID of the RepairOrder to get.</param>
        /// <param name="lockWorkFile">Whether or not the repair order is being locked.</param>
        /// <param name="forceLockOverride">If another user has locked the existing repair order, then override working in place.</param>
        public MT0351Request(Int64 repairOrderID, bool lockWorkFile, bool forceLockOverride, bool allowNotFound)
        {
            this.RepairOrderID = repairOrderID;
            this.LockWorkFile = lockWorkFile;
            this.ForceLockOverride = forceLockOverride;
            this.AllowNotFound = allowNotFound;
        }
        #endregion

        #region RepairOrderID
        /// <summary>
        /// The RepairOrderID of the RepairOrder to get.
        /// </summary>
        public Int64 RepairOrderID
        {
            get; 
            private set;
        }
        #endregion

        #region LockWorkFile
        /// <summary>
        /// Whether or not the workfile should be locked.
        /// Note: If the file is already locked by someone else, then you will get a message that says you can't
        /// and who is, unless you wish to override it, using the forceLockOverride flag.
        /// </summary>
        public bool LockWorkFile
        {
            get;
            private set;
        }
        #endregion

        #region ForceLockOverride
        /// <summary>
        /// Forcefully locks the file (if lockWorkFile is true)
        /// </summary>
        public bool ForceLockOverride
        {
            // Has an effect only when LockWorkFile is true.
            get; 
            private set;
        }
        #endregion

        #region AllowNotFound
        /// <summary>
        /// Whether or not to return an empty object if not found. If set to false, and not found, will throw an exception
        /// </summary>
        public bool AllowNotFound
        {
            get;
            private set;
        }
        #endregion

        #region XmlTagRoot
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
		}
		#endregion

		#region ReadXml
		
		public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
			this.RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
			this.LockWorkFile = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.LockWorkFile);
			this.ForceLockOverride = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.ForceLockOverride);
            // A message that leaves out allowNotFound is read as false, so a missing repair order
            // raises an exception instead of returning an empty object.
            this.AllowNotFound = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.AllowNotFound) ?? false;
		}

		#endregion

		#region WriteXml
		
		public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, this.RepairOrderID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LockWorkFile, this.LockWorkFile);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ForceLockOverride, this.ForceLockOverride);
            // Always written although read as optional, so newer peers never rely on the default.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AllowNotFound, this.AllowNotFound);
		}
        #endregion
    }
}
