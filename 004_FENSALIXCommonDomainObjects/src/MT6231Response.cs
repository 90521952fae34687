/*
 * Carries a set of worker tasks, a set of service writers, and the repair facility's local clock
 * reading and time-zone name, and converts them to and from versioned XML under the mt6231Response
 * root. ReadXml and WriteXml walk the same four elements in the same order, so the reader consumes
 * exactly what the writer produced. The versionNumber is passed down to both collection converters
 * so each item can be shaped for that version. The parameterless constructor leaves every member
 * unset until ReadXml fills it.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System;
using System.Collections.Generic;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT6231Response : XmlVersionConvertableBase
    {
        public MT6231Response() { }

        /// <summary>
        /// Stores both lists by reference. WriteXml later asserts that neither is null, so passing
        /// null here fails only when the object is serialized.
        /// </summary>
        public MT6231Response(
            List<WorkerTask> workerTasks,
            List<ServiceWriterWorker> serviceWriters,
            DateTime repairFacilityLocalDateTime,
            string repairFacilityTimeZoneDisplayName
            )
        {
            WorkerTasks = workerTasks;
            ServiceWriters = serviceWriters;
            RepairFacilityLocalDateTime = repairFacilityLocalDateTime;
            RepairFacilityTimeZoneDisplayName = repairFacilityTimeZoneDisplayName;
        }

        public List<WorkerTask> WorkerTasks { get; set; }
        public List<ServiceWriterWorker> ServiceWriters { get; set; }
        public DateTime RepairFacilityLocalDateTime { get; set; }
        public String RepairFacilityTimeZoneDisplayName { get; set; }

        #region XML

        private static class XmlTag
        {
            public const String Root = "mt6231Response";
            public const String WorkerTasks = "workerTasks";
            public const String ServiceWriters = "serviceWriters";
            public const String RepairFacilityLocalDateTime = "repairFacilityLocalDateTime";
            public const String RepairFacilityTimeZoneDisplayName = "repairFacilityTimeZoneDisplayName";
        }

        public override String XmlTagRoot { get { return XmlTag.Root; } }


        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            // A fresh list replaces whatever was there, so a reused instance does not carry items
            // over from an earlier read.
            WorkerTasks = new List<WorkerTask>();
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, WorkerTasks, XmlTag.WorkerTasks);

            ServiceWriters = new List<ServiceWriterWorker>();
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, ServiceWriters, XmlTag.ServiceWriters);

            RepairFacilityLocalDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.RepairFacilityLocalDateTime);
            RepairFacilityTimeZoneDisplayName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairFacilityTimeZoneDisplayName);
        }

        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            Asserter.AssertIsNotNull("WorkerTasks", WorkerTasks);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, WorkerTasks, XmlTag.WorkerTasks);

            Asserter.AssertIsNotNull("ServiceWriters", ServiceWriters);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, ServiceWriters, XmlTag.ServiceWriters);

            // The date is written with Unspecified kind, so no offset or UTC marker is added and
            // the value stays the facility's wall-clock time as stored.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityLocalDateTime, XmlConvert.ToString(RepairFacilityLocalDateTime, XmlDateTimeSerializationMode.Unspecified));
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityTimeZoneDisplayName, RepairFacilityTimeZoneDisplayName);
        }


        #endregion
    }
}
