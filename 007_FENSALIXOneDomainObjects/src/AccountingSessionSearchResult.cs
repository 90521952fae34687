/*
 * Carries one row of an accounting-session search and serializes it to and from XML. A row holds
 * the session ID, group, worker, package type, begin and end times, status and error, the last
 * transaction date and an optional repair facility. ReadXml consumes the elements in the same
 * order WriteXml emits them. WriteXml adapts its output to older versions: below version 28 it
 * writes a WebInvoked status as Completed, and it writes the repair facility only from version 19
 * on.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;


namespace FENSALIX.One.DomainObjects
{
    #region Class Description
    /// <summary>
    /// Description of AccountingSessionSearchResult.
    /// </summary>
    #endregion Class Description
    public class AccountingSessionSearchResult : XmlVersionConvertableBase
    {
        #region XML Definition
        private static class XmlTag
        {
            #region Public Class Data Members
            public const string Root = "sessionSearchResult";
            public const string ID = "ID";
            public const string GroupID = "groupID";
            public const string GroupName = "groupName";
            public const string WorkerDisplayName = "workerDisplayName";
            public const string AccountingPackageType = "accountingPackageType";
            public const string SessionBeginDateTime = "sessionBeginDateTime";
            public const string SessionEndDateTime = "sessionEndDateTime";
            public const string SessionStatus = "sessionStatus";
            public const string SessionError = "sessionError";
            public const string LastTransactionDate = "lastTransactionDate";
            public const string RepairFacilityID = "repairFacilityID";
            #endregion Public Class Data Members
        }
        #endregion XML Definition

        #region Public Properties
        /// <summary>
        /// The session ID is a 64-bit value, read and written as a required element.
        /// </summary>
        public long ID { get; set; }

        public int GroupID { get; set; }
        public string GroupName { get; set; }

        public string WorkerDisplayName { get; set; }

        /// <summary>
        /// Written as its integer value and read back by enum ID; SessionStatus uses the same
        /// scheme.
        /// </summary>
        public AccountingPackageType AccountingPackageType { get; set; }

        public DateTime SessionBeginDateTime { get; set; }
        public DateTime SessionEndDateTime { get; set; }

        public AccountingSessionStatus SessionStatus { get; set; }
        public string SessionError { get; set; }

        public DateTime? LastTransactionDate { get; set; }

        /// <summary>
        /// Null when the element is missing, which is the case for XML this class writes below
        /// version 19.
        /// </summary>
        public int? RepairFacilityID { get; set; }
        #endregion Public Properties

        #region Overrides
        /// <summary>
        /// Static form of the root name, usable without an instance; it returns the same value as
        /// XmlTagRoot.
        /// </summary>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// The required elements come first. SessionError, LastTransactionDate and RepairFacilityID
        /// are optional and read as null when missing.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ID);

            GroupID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.GroupID);
            GroupName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.GroupName);

            WorkerDisplayName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.WorkerDisplayName);

            AccountingPackageType = XmlUtility.ReadRequiredElementAsEnumID<AccountingPackageType>(
                xmlReader,
                XmlTag.AccountingPackageType);

            SessionBeginDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.SessionBeginDateTime);
            SessionEndDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.SessionEndDateTime);

            SessionStatus = XmlUtility.ReadRequiredElementAsEnumID<AccountingSessionStatus>(xmlReader, XmlTag.SessionStatus);
            SessionError = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SessionError);

            LastTransactionDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.LastTransactionDate);

            RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, ID);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.GroupID, GroupID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.GroupName, GroupName);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkerDisplayName, WorkerDisplayName);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountingPackageType, (int)AccountingPackageType);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SessionBeginDateTime, SessionBeginDateTime);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SessionEndDateTime, SessionEndDateTime);

            // Below version 28 a WebInvoked status is written as Completed. The property itself is
            // reassigned, so the object keeps Completed afterwards. For example, writing at
            // version 27 and then at 28 emits Completed both times.
            if (SessionStatus == AccountingSessionStatus.WebInvoked && versionNumber < 28)
            {
                SessionStatus = AccountingSessionStatus.Completed;
            }

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SessionStatus, (int)SessionStatus);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SessionError, SessionError);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LastTransactionDate, LastTransactionDate);

            // Version 18 output leaves out repairFacilityID entirely; from version 19 on the value
            // goes to the optional writer.
            if (versionNumber >= 19)
            {
                XmlUtility.WriteOptionalElement(
                    xmlWriter,
                    XmlTag.RepairFacilityID,
                    RepairFacilityID);
            }
        }
        #endregion Overrides
    }
}
