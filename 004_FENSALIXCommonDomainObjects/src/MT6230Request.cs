using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	///	Request to retrieve the dispatch, worker tasks, and service writers for a user's repair facility
	/// </summary>
	public class MT6230Request : XmlConvertableBase
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		public MT6230Request()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dispatchID">The dispatch ID to be retrieved.</param>
		/// <param name="beginDate">The begin date or creation date to be used to determine the work days.</param>
		/// <param name="endDate"></param>
		/// <param name="repairFacilityID">The repair facility ID of the user.</param>
		public MT6230Request(long dispatchID, DateTime beginDate, DateTime endDate, int repairFacilityID)
		{
			DispatchID         = dispatchID;
			BeginDate = beginDate;
			EndDate = endDate;
			RepairFacilityID   = repairFacilityID;
		}

		/// <summary>
		/// The dispatch ID.
		/// </summary>
		public long DispatchID { get; private set;}

		/// <summary>
		/// The begin date.
		/// </summary>
		public DateTime BeginDate { get; private set; }

		/// <summary>
		/// The end date.
		/// </summary>
		public DateTime EndDate { get; private set; }

		/// <summary>
		/// The repair facility ID.
		/// </summary>
		public int RepairFacilityID { get; private set; }

		private static class XmlTag
		{
			public const string Root             = "mt6230Request";
			public const string DispatchID       = "dispatchID";
			public const string BeginDate        = "beginDate";
			public const string EndDate          = "endDate";
			public const string RepairFacilityID = "repairFacilityID";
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
		public override void ReadXml(XmlReader xmlReader)
		{
			// All four elements are required and read in the order WriteXml emits them.
			this.DispatchID       = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.DispatchID);            
			this.BeginDate        = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.BeginDate);
			this.EndDate          = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.EndDate);
			this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
		}

		/// <summary>
		/// Writes the object out to XML
		/// </summary>
		/// <param name="xmlWriter"><see cref="XmlWriter" /></param>
		public override void WriteXml(XmlWriter xmlWriter)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DispatchID,       this.DispatchID);            
			// BeginDate and EndDate use the default DateTime write, unlike the Unspecified mode
			// used for the local time in MT6230Response.
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.BeginDate,        this.BeginDate);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EndDate,        this.EndDate);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
		}
	}
}
