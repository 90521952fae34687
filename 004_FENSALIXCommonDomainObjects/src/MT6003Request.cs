/*
 * Carries a labor allocation change for one repair-order labor line to and from XML. WriteXml
 * emits its elements in a fixed sequence, and ReadXml consumes them in that same sequence, so the
 * two methods must change together. The nested objects (the labor account, an optional new
 * assignment item and the update-item collection) serialize themselves through their own
 * ReadFullXml/WriteFullXml calls at fixed spots in that sequence.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;
using System.Collections.Generic;
namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// This class allows for one or more labor items to be included within a labor allocation request.
	/// </summary>
	public sealed class MT6003Request : XmlVersionConvertableBase
	{
		/// <summary>
		/// ReadXml fills this list through CollectionXmlConverter, and WriteXml writes it under the
		/// laborAssignmentUpdateItems wrapper. The field is readonly, so the list instance never
		/// changes and only its contents do.
		/// </summary>
		public readonly List<LaborAssignmentUpdateItem> LaborAssignmentUpdateItems = new List<LaborAssignmentUpdateItem>(); 
		public long RepairOrderID { get; set; }
		public long RepairOrderLaborID { get; set; }
		public LaborAccount LaborAccount { get; set; }
		public decimal TransferAmount { get; set; }
		public OperationType OperationType { get; set; }
		public string Description { get; set; }
		public decimal NewLaborAssignedHours { get; set; }
		public decimal LineUnits { get; set; }
		public decimal? LineUnitsAdjustment { get; set; }
		public int? NewLaborWorkerID { get; set; }
		public LaborAssignmentItem NewLaborAssignmentItem { get; set; }

		internal static class XmlTag
		{
			public const string Root = "mt6003Request";
			public const string RepairOrderID = "repairOrderID";
			/// <summary>
			/// Serves RepairOrderLaborID in both ReadXml and WriteXml, despite the constant's name;
			/// the tag text is what appears in the XML.
			/// </summary>
			public const string RepairOrderPartID = "repairOrderLaborID";
			public const string TransferAmount = "transferAmount";
			public const string OperationType = "operationType";
			public const string Description = "description";
			public const string NewLaborAssignedHours = "newLaborAssignedHours";
			public const string LineUnits = "lineUnits";
			public const string LineUnitsAdjustment = "lineUnitsAdjustment";
			public const string LaborAssignmentUpdateItems = "laborAssignmentUpdateItems";
			
			public const string NewLaborWorkerID = "newLaborWorkerID";

			public const string LaborAssignmentItem = "laborAssignmentItem";
		}

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
			RepairOrderLaborID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderPartID);

			LaborAccount = new LaborAccount();
			// The account's own element block sits between the ID elements and transferAmount. It
			// must be read at this point so the reader is positioned on the next required element.
			LaborAccount.ReadFullXml(xmlReader, versionNumber);

			TransferAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TransferAmount);
			// The enum travels as its numeric ID, since WriteXml casts it to int. Renumbering
			// OperationType members therefore changes how existing messages are read.
			OperationType = XmlUtility.ReadRequiredElementAsEnumID<OperationType>(xmlReader, XmlTag.OperationType);
			Description = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Description);
			NewLaborAssignedHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.NewLaborAssignedHours);
			LineUnits = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.LineUnits);
			LineUnitsAdjustment = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.LineUnitsAdjustment);
			
			NewLaborWorkerID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.NewLaborWorkerID);
			// The optional assignment item is detected by peeking at the current element name. On
			// any other element the property stays null and reading moves on to the collection.
			if (xmlReader.Name == XmlTag.LaborAssignmentItem)
			{
				NewLaborAssignmentItem = new LaborAssignmentItem();
				NewLaborAssignmentItem.ReadFullXml(xmlReader, versionNumber);
			}

			CollectionXmlConverter.ReadFullXml(xmlReader, LaborAssignmentUpdateItems, XmlTag.LaborAssignmentUpdateItems);
		}

		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderPartID, RepairOrderLaborID);

			// Written unconditionally, so LaborAccount must be assigned before writing; ReadXml
			// always creates one.
			LaborAccount.WriteFullXml(xmlWriter, versionNumber);

			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TransferAmount, TransferAmount);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OperationType, (int)OperationType);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Description, Description);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.NewLaborAssignedHours, NewLaborAssignedHours);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LineUnits, LineUnits);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LineUnitsAdjustment, LineUnitsAdjustment);
			
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NewLaborWorkerID, NewLaborWorkerID);
			// Omitted when null, which matches the element-name check in ReadXml.
			if (NewLaborAssignmentItem != null)
			{
				NewLaborAssignmentItem.WriteFullXml(xmlWriter, versionNumber);
			}

			CollectionXmlConverter.WriteFullXml(xmlWriter, LaborAssignmentUpdateItems, XmlTag.LaborAssignmentUpdateItems);
		}
	}
}
