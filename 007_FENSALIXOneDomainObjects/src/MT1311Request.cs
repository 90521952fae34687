using System.Collections.Generic;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Request portion of MT1311. This request is sent by the Mexico web
	/// app to save purchase orders prior to sending them to the DMS/FW.  It
	/// ensures that all POs have the appropriate PO number on them so that
	/// a response can be received back when we get the POs numbers from
	/// the DMS.
	/// </summary>
	/// <see cref="XmlVersionConvertableBase"/>
	public sealed class MT1311Request : XmlVersionConvertableBase
	{
		#region Xml tags
		private static class XmlTag
		{
			public const string Root = "mt1311Request";
			public const string PurchaseOrders = "purchaseOrders";
		}
		#endregion

		#region Constructors
		/// <summary>
		/// The list is created here because ReadXml fills PurchaseOrders in place and would fail on
		/// a null list.
		/// </summary>
		public MT1311Request()
		{
			PurchaseOrders = new List<PurchaseOrder>();
		}

		/// <summary>
		/// A null list passed here makes WriteXml and a later ReadXml on this instance operate on
		/// null.
		/// </summary>
		public MT1311Request(
			List<PurchaseOrder> purchaseOrders)
		{
			this.PurchaseOrders = purchaseOrders;
		}
		#endregion

		#region Properties
		public List<PurchaseOrder> PurchaseOrders
		{
			get;
			set;
		}
		#endregion

		#region Standard Xml convertable methods
		public override string XmlTagRoot
		{
			get
			{
				return XmlTag.Root;
			}
		}

		public override void ReadXml(
			XmlReader xmlReader, 
			int versionNumber)
		{
			// Items are added to the existing list, so reading into a non-empty instance appends
			// rather than replaces.
			CollectionXmlConverter.ReadFullXml(
				xmlReader,
				PurchaseOrders,
				XmlTag.PurchaseOrders);
		}

		public override void WriteXml(
			XmlWriter xmlWriter, 
			int versionNumber)
		{
			CollectionXmlConverter.WriteFullVersionXml(
				xmlWriter,
				versionNumber,
				PurchaseOrders,
				XmlTag.PurchaseOrders);
		}
		#endregion
	}
}
