using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Response from dispatch assignment update command.
	/// </summary>
	public class MT6221Response : XmlVersionConvertableBase
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		public MT6221Response()
		{
		}

		/// <summary>
		/// Construct
		/// </summary>
		/// <param name="resultCode"></param>
		/// <param name="lockOwner"></param>
		/// <param name="reassignedRepairFacilityName"></param>
		public MT6221Response(DispatchResultCode resultCode, FullUserStamp lockOwner, string reassignedRepairFacilityName)
		{
			this.DispatchResultCode = resultCode;
			this.LockOwner = lockOwner;
			this.ReassignedRepairFacilityName = reassignedRepairFacilityName;
		}

		/// <summary>
		/// The result code of the dispatch update.
		/// </summary>
		public DispatchResultCode DispatchResultCode { get; private set; }

		/// <summary>
		/// The person who has the lock on the dispatch
		/// </summary>
		public FullUserStamp LockOwner { get; private set; }

		/// <summary>
		/// The name of the repair facility that is attempting to reassign
		/// </summary>
		public string ReassignedRepairFacilityName { get; private set; }

		private static class XmlTag
		{
			public const string Root          = "mt6221Response";
			public const string DispatchResultCode    = "dispatchResultCode";
			public const string ReassignedRepairFacilityName   = "reassignedRepairFacilityName";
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
		/// <param name="versionNumber"></param>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// The result code travels as its int value, as written by WriteXml.
			this.DispatchResultCode = XmlUtility.ReadRequiredElementAsEnumID<DispatchResultCode>(xmlReader, XmlTag.DispatchResultCode);            
			// The lock owner is optional and detected by its root tag; without it LockOwner stays
			// null.
			if (xmlReader.Name == FullUserStamp.XmlRootTag)
			{
				this.LockOwner = new FullUserStamp();
				this.LockOwner.Deserialize(xmlReader);
			}
			this.ReassignedRepairFacilityName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ReassignedRepairFacilityName);
		}

		/// <summary>
		/// Writes the object out to XML
		/// </summary>
		/// <param name="xmlWriter"><see cref="XmlWriter" /></param>
		/// <param name="versionNumber"></param>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			// The result code is written as an int, which ReadRequiredElementAsEnumID turns back
			// into the enum.
			XmlUtility.WriteRequiredElement(xmlWriter,  XmlTag.DispatchResultCode, (int)this.DispatchResultCode);
			if (this.LockOwner != null)
			{
				// Written only when set, matching the optional tag check in ReadXml.
				LockOwner.WriteFullXml(xmlWriter);
			}
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ReassignedRepairFacilityName,       this.ReassignedRepairFacilityName);
		}
	}
}
