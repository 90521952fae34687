using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// This class represents a request for authority to retrieve a list
	/// of resources by the provided work type.
	/// </summary>
	public class MT9201Request : XmlVersionConvertableBase
	{
		private class XmlTag
		{
			public const string Root = "mt9201Request";

			public const string WorkerType = "workerType";
			public const string RepairFacilityId = "repairFacilityId";
		}

		/// <summary>
		/// Constructor used by subclasses.
		/// </summary>
		public MT9201Request()
		{ }

		/// <summary>
		/// Constructor used by the client.
		/// </summary>
		/// <param name="workerType">Team or employee (or both)</param>
		/// <param name="repairFacilityId">The repair facility id for the id being queried.</param>
		public MT9201Request(AbstractWorkerType? workerType, int? repairFacilityId)
		{
			WorkerType = workerType;
			RepairFacilityId = repairFacilityId;
		}

		#region Fields / Accessors

		/// <summary>
		/// Team or employee (or both)
		/// </summary>
		public AbstractWorkerType? WorkerType { get; set; }

		/// <summary>
		/// The repair facility id for the id being queried.
		/// </summary>
		public int? RepairFacilityId { get; set; }

		#endregion

		#region XmlVersionConvertableBase Members

		/// <summary>
		/// The XML tag for this class instance.
		/// </summary>
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Both elements are optional; a missing worker type or facility ID reads back as null.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// The worker type travels by enum name, so member names are part of the wire format.
			WorkerType = XmlUtility.ReadOptionalElementAsEnumName<AbstractWorkerType>(xmlReader,  XmlTag.WorkerType);
			RepairFacilityId = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityId);
		}

		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			// Nulls are written as absent elements, mirroring the optional reads.
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.WorkerType, WorkerType);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityId, RepairFacilityId);
		}

		#endregion
	}
}
