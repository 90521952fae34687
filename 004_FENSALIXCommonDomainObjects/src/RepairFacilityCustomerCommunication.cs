using System;
using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// RepairFacilityCustomerCommunication holds all of the customer communication data configured for the Repair Facility. basically MT2870 data
	/// </summary>
	public sealed class RepairFacilityCustomerCommunication : XmlVersionConvertableBase
	{
		#region Constructors

		/// <summary>
		/// Default constructor used for Xml deserialization
		/// </summary>
		public  RepairFacilityCustomerCommunication()
		{
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the repair facility Id
		/// </summary>
		public int RepairFacilityID {get; set; }

		/// <summary>
		/// Gets or sets the sales follow-up days
		/// </summary>
		public Byte? SaleFollowUpDays {get; set; }

		/// <summary>
		/// Gets or sets the notify customer prior to completion hours
		/// </summary>
		public Byte? NotifyCustomerPriorToCompletionHours {get; set; }

		/// <summary>
		/// Gets the RepairFacilityCallPlans
		/// </summary>
		public readonly List<RepairFacilityCallPlan> CallPlans = new List<RepairFacilityCallPlan>();

		/// <summary>
		/// Gets the RepairFacilityMessageTemplates
		/// </summary>
		public readonly List<RepairFacilityMessageTemplate> MessageTemplates = new List<RepairFacilityMessageTemplate>();
		#endregion

		#region Private/Internal Constants
		/// <summary>
		/// Internal class for XML tag names
		/// </summary>
		private sealed class XmlTag
		{
			public const string Root                           = "repairFacilityCustomerCommunication";

			public const string RepairFacilityID               = "repairFacilityID";
			public const string SaleFollowUpDays               = "saleFollowUpDays";
			public const string NotifyCustomerCompletionHours  = "notifyCustCompletionHours";
			public const string CallPlans                      = "callPlans";
			// Version 37 added
			public const string MessageTemplates               = "messageTemplates";
		}

		#endregion

		#region IXmlSerializable Members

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
		/// <param name="versionNumber">Indicates the version number</param>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// Elements must appear in this order: facility ID, the two optional byte settings,
			// call plans, then message templates.
			this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);

			SaleFollowUpDays = XmlUtility.ReadOptionalElementAsByte(xmlReader, XmlTag.SaleFollowUpDays);
			// Zero is treated like absence, so a stored 0 reads back as null; a setting of 0 days
			// never survives a round trip.
			if ((SaleFollowUpDays == 0) || (SaleFollowUpDays == null))
			{
				SaleFollowUpDays = null;
			}

			NotifyCustomerPriorToCompletionHours = XmlUtility.ReadOptionalElementAsByte(xmlReader, XmlTag.NotifyCustomerCompletionHours);
			// Same rule as the follow-up days: 0 hours is normalised to null.
			if ((NotifyCustomerPriorToCompletionHours == 0) || (NotifyCustomerPriorToCompletionHours == null))
			{
				NotifyCustomerPriorToCompletionHours = null;
			}
         		
			CollectionXmlConverter.ReadFullXml(xmlReader, this.CallPlans, XmlTag.CallPlans);

			// Message templates are only read when the tag is present, since writers below version
			// 37 leave the element out.
			if (xmlReader.Name == XmlTag.MessageTemplates)
			{
				CollectionXmlConverter.ReadFullXml(xmlReader, this.MessageTemplates, XmlTag.MessageTemplates);
			}
		}

		/// <summary>
		/// Writes the object out to XML
		/// </summary>
		/// <param name="xmlWriter"><see cref="XmlWriter" /></param>
		/// <param name="versionNumber">Indicates the version number</param>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID,     this.RepairFacilityID);

			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SaleFollowUpDays,               this.SaleFollowUpDays);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NotifyCustomerCompletionHours,  this.NotifyCustomerPriorToCompletionHours);
			CollectionXmlConverter.WriteFullXml(xmlWriter, this.CallPlans, XmlTag.CallPlans);            
			// Templates are written only when versionNumber is at least the 37 passed here,
			// keeping older readers compatible.
			CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, 37, this.MessageTemplates, XmlTag.MessageTemplates);
		}

		#endregion
	}
}
