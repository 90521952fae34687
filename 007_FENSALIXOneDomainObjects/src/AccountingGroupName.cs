/*
 * Carries an accounting group's identity, its accounting package, the outcome of its last export
 * session and the repair facility IDs it covers, to and from XML. The fields back plain properties
 * with no checks. The only logic is in WriteXml, which adapts the session status to the client's
 * version. ReadXml and WriteXml handle the elements in one order: ID, name, package type, the two
 * dates, session status and error, then the ID collection. The forward-only reader depends on that
 * order matching.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public class AccountingGroupName : XmlVersionConvertableBase
    {
        #region Fields

        private int _id;
        private string _name;
        private AccountingPackageType _accountingPackageType;
        private DateTime? _lastExportDateTime;
        private DateTime? _lastTransactionDateTime;
        private AccountingSessionStatus? _lastSessionStatus;
        private string _lastSessionError;

        #endregion

        #region Properties

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public AccountingPackageType AccountingPackageType
        {
            get { return _accountingPackageType; }
            set { _accountingPackageType = value; }
        }

        public DateTime? LastExportDateTime
        {
            get { return _lastExportDateTime; }
            set { _lastExportDateTime = value; }
        }

        public DateTime? LastTransactionDate
        {
            get { return _lastTransactionDateTime; }
            set { _lastTransactionDateTime = value; }
        }

        public AccountingSessionStatus? LastSessionStatus
        {
            get { return _lastSessionStatus; }
            set { _lastSessionStatus = value; }
        }

        public string LastSessionError
        {
            get { return _lastSessionError; }
            set { _lastSessionError = value; }
        }

        #endregion

        /// <summary>
        /// The reference is readonly, so ReadXml fills this same list through
        /// CollectionXmlConverter, and callers add to it rather than assign a new list.
        /// </summary>
        public readonly List<int> RepairFacilityIDs = new List<int>();

        #region XmlTags

        private class XmlTag
        {
            public const string Root = "accountingGroupName";

            public const string ID = "ID";
            public const string Name = "name";
            public const string AccountingPackageType = "accountingPackageType";
            public const string LastExportDateTime = "lastExportDate";
            public const string LastTransactionDate = "lastTransactionDate";
            public const string LastSessionStatus = "lastSessionStatus";
            public const string LastSessionError = "lastSessionError";
        }

        #endregion

        #region XmlVersionConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            ID = Framework.Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ID);
            Name = Framework.Xml.XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
            // The package type travels as its integer ID: WriteXml casts it to int and this call
            // turns the number back into the enum.
            AccountingPackageType = Framework.Xml.XmlUtility.ReadRequiredElementAsEnumID<AccountingPackageType>(xmlReader, XmlTag.AccountingPackageType);
            LastExportDateTime = Framework.Xml.XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.LastExportDateTime);
            LastTransactionDate = Framework.Xml.XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.LastTransactionDate);
            LastSessionStatus = Framework.Xml.XmlUtility.ReadOptionalElementAsEnumID<AccountingSessionStatus>(xmlReader, XmlTag.LastSessionStatus);
            LastSessionError = Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LastSessionError);

            // The ID list comes last with no wrapper tag of its own, after LastSessionError,
            // matching WriteFullXml at the end of WriteXml.
            Framework.CollectionXmlConverter.ReadFullXml(xmlReader, RepairFacilityIDs);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, ID);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, Name);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountingPackageType, (int)AccountingPackageType);
            Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LastExportDateTime, LastExportDateTime);
            Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LastTransactionDate, LastTransactionDate);

            // Clients below version 28 get Completed in place of WebInvoked. For example, a status
            // of WebInvoked written at version 27 goes out as Completed, while at version 28 it
            // goes out unchanged. The assignment changes the property on this object, not just the
            // written value, so the object holds Completed after the write.
            if (LastSessionStatus != null && (LastSessionStatus.Value == AccountingSessionStatus.WebInvoked && versionNumber < 28))
            {
                // Webinvoked was implemented in v28, if the version of the client is less than this, pass the status as a completed status
                LastSessionStatus = AccountingSessionStatus.Completed;
            }

            // The nullable cast lets a missing status reach the optional writer as null instead of
            // as a number.
            Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LastSessionStatus, (int?)LastSessionStatus);
            Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LastSessionError, LastSessionError);

            Framework.CollectionXmlConverter.WriteFullXml(xmlWriter, RepairFacilityIDs);
        }

        #endregion
    }
}
