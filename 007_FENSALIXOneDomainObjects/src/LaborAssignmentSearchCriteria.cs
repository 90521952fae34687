/*
 * Holds optional filters for a labor assignment search and converts them to and from XML. Every
 * filter is nullable, so a caller sets only the ones it wants. WriteXml sends each filter through
 * the optional-element helper, and ReadXml reads them back in the same order. The nested XmlTag
 * constants are the only source of element names, so changing one there changes both directions at
 * once.
 */
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework.Xml;
using System;
using System.Xml;

namespace FENSALIX.One.DomainObjects
{
    public class LaborAssignmentSearchCriteria : FENSALIX.Framework.XmlConvertableBase
    {
        /// <summary>
        /// ReadXml and WriteXml share these element names, so renaming one changes the XML format
        /// on both the reading and the writing side.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "laborAssignmentSearchCriteria";

            public const string RepairFacilityID = "repairFacilityID";
            public const string FileStatus = "fileStatus";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string WorkerName = "workerName";
            public const string CreateBeginDate = "createBeginDate";
            public const string CreateEndDate = "createEndDate";
        }

        #region Fields

        private int? _repairFacilityID;
        /// <summary>
        /// The field is nullable, so an unset status stays distinct from every real FileStatus
        /// value. The other five fields work the same way for their own types.
        /// </summary>
        private FileStatus? _fileStatus;
        private string _repairOrderNumber;
        private string _workerName;
        private DateTime? _createBeginDate;
        private DateTime? _createEndDate;

        #endregion Fields

        #region Properties

        public int? RepairFacilityID
        {
            get
            {
                return _repairFacilityID;
            }
            set
            {
                _repairFacilityID = value;
            }
        }

        public FileStatus? FileStatus
        {
            get
            {
                return _fileStatus;
            }
            set
            {
                _fileStatus = value;
            }
        }

        public string RepairOrderNumber
        {
            get
            {
                return _repairOrderNumber;
            }
            set
            {
                _repairOrderNumber = value;
            }
        }

        public string WorkerName
        {
            get
            {
                return _workerName;
            }
            set
            {
                _workerName = value;
            }
        }

        public DateTime? CreateBeginDate
        {
            get
            {
                return _createBeginDate;
            }
            set
            {
                _createBeginDate = value;
            }
        }

        public DateTime? CreateEndDate
        {
            get
            {
                return _createEndDate;
            }
            set
            {
                _createEndDate = value;
            }
        }

        #endregion Properties

        #region Xml Convertible Methods

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the six elements in the same order WriteXml writes them. XmlReader only moves
        /// forward, so reordering one method without the other can leave later filters unread.
        /// FileStatus goes through the enum-name helper to match how WriteXml passes the enum
        /// value.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            FileStatus = XmlUtility.ReadOptionalElementAsEnumName<FileStatus>(xmlReader, XmlTag.FileStatus);
            RepairOrderNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairOrderNumber);
            WorkerName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.WorkerName);
            CreateBeginDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CreateBeginDate);
            CreateEndDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CreateEndDate);
        }

        /// <summary>
        /// Each nullable property goes to the optional-element helper as it is, so the helper
        /// receives null for any filter the caller left unset.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FileStatus, FileStatus);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.WorkerName, WorkerName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreateBeginDate, CreateBeginDate);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreateEndDate, CreateEndDate);
        }

        #endregion Xml Convertible Methods
    }
}
