using System;
using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Response from retrieve dispatch command.
	/// </summary>
	public sealed class MT6230Response : XmlVersionConvertableBase
	{
		/// <summary>
		/// Indicates the dispatch result code.
		/// </summary>
		public DispatchResultCode DispatchResultCode { get; set; }

		/// <summary>
		/// The dispatch retrieved.
		/// </summary>
		public Dispatch Dispatch { get; set; }

		/// <summary>
		/// The work days of the dispatch.
		/// </summary>
		public List<WorkerTask> WorkerTasks { get; set; }

		/// <summary>
		/// Service writer workers for the repair facility.
		/// </summary>
		public List<ServiceWriterWorker> ServiceWriters { get; set; }

		/// <summary>
		/// The Date and Time on the Repair Facility at the time this request was made.
		/// </summary>
		public DateTime RepairFacilityLocalDateTime { get; set; }

		/// <summary>
		/// The <see cref="TimeZoneInfo.DisplayName"/> of the Repair Facility's Local Time
		/// </summary>
		public string RepairFacilityTimeZoneDisplayName { get; set; }

		private static class XmlTag
		{
			public const string Root                            = "mt6230Response";
			public const string DispatchResultCode              = "dispatchResultCode";
			public const string WorkerTasks                     = "workerTasks";
			public const string ServiceWriters                  = "serviceWriters";
			public const string RepairFacilityLocalDateTime     = "repairFacilityLocalDateTime";
			public const string RepairFacilityTimeZoneDisplayName = "repairFacilityTimeZoneDisplayName";
		}

		/// <summary>
		/// Gets the XML Root for serialization/de-serialization
		/// </summary>
		public override string XmlTagRoot
		{
			get
			{
				return XmlTag.Root;
			}
		}

		/// <summary>
		/// Reads the object in from XML
		/// </summary>
		/// <param name="xmlReader"><see cref="XmlReader"/></param>        
		/// <param name="versionNumber">Indicates what version of the object to XML using</param>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// Read order is result code, dispatch, worker tasks, service writers, local time, then
			// time zone name.
			this.DispatchResultCode        = XmlUtility.ReadRequiredElementAsEnumID<DispatchResultCode>(xmlReader, XmlTag.DispatchResultCode);
			this.Dispatch = new Dispatch();
			// The dispatch is read without its own root tag, matching Dispatch.WriteXml below.
			this.Dispatch.ReadXml(xmlReader, versionNumber);
			this.WorkerTasks = new List<WorkerTask>();
			CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, this.WorkerTasks, XmlTag.WorkerTasks);
			this.ServiceWriters = new List<ServiceWriterWorker>();
			CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, this.ServiceWriters, XmlTag.ServiceWriters);
			this.RepairFacilityLocalDateTime       = XmlUtility.ReadRequiredElementAsDateTime (xmlReader, XmlTag.RepairFacilityLocalDateTime);
			this.RepairFacilityTimeZoneDisplayName = XmlUtility.ReadRequiredElement           (xmlReader, XmlTag.RepairFacilityTimeZoneDisplayName);
		}

		/// <summary>
		/// Writes the object out to XML
		/// </summary>
		/// <param name="xmlWriter"><see cref="XmlWriter" /></param>
		/// <param name="versionNumber">Indicates what version of the object to XML using</param>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DispatchResultCode, (int)this.DispatchResultCode);
			// A null dispatch is replaced with an empty one so the reader always finds dispatch
			// content at this point.
			if (this.Dispatch == null)
			{
				this.Dispatch = new Dispatch();
			}
			Dispatch.WriteXml(xmlWriter, versionNumber);
			// Null lists become empty so that both collection elements are always written.
			if (this.WorkerTasks == null)
			{
				this.WorkerTasks = new List<WorkerTask>();
			}
			CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, WorkerTasks, XmlTag.WorkerTasks);
			if (this.ServiceWriters == null)
			{
				this.ServiceWriters = new List<ServiceWriterWorker>();
			}
			CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, ServiceWriters, XmlTag.ServiceWriters);
			// Unspecified mode keeps the facility's wall-clock time without a time zone
			// conversion.
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityLocalDateTime,       this.RepairFacilityLocalDateTime,       XmlDateTimeSerializationMode.Unspecified);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityTimeZoneDisplayName, this.RepairFacilityTimeZoneDisplayName);
		}
	}
}
