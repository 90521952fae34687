/*
 * Returns the outcome of a purchase order header change plus a list of work file history entries.
 * The result code is read by enum name under the "resultCode" element. The history entries are
 * read into the list the default constructor creates, so deserialization needs that list to exist.
 */
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Response to MT1330 : Purchase Order Header Change
	/// </summary>
	/// <see cref="XmlConvertableBase"/>
	public sealed class MT1330Response : XmlConvertableBase
	{
		#region Xml tags
		private sealed class XmlTag
		{
			public const string Root = "mt1330Response";
			public const string PurchaseOrderChangeResultCode = "resultCode";
			public const string HistoryEntries = "historyEntries";
		}
		#endregion

		#region Fields

		private PurchaseOrderChangeResultCode _purchaseOrderChangeResultCode;

		private List<HistoryWorkFileEvent> _historyEntries;

		#endregion

		#region Properties

		public PurchaseOrderChangeResultCode PurchaseOrderChangeResultCode { get { return _purchaseOrderChangeResultCode; } }
		/// <summary>
		/// Returns the internal list itself, so callers can add or remove entries that WriteXml
		/// will then write.
		/// </summary>
		public List<HistoryWorkFileEvent> HistoryEntries { get { return _historyEntries; } }

		#endregion

		#region Constructors
		public MT1330Response() 
		{
			// ReadXml adds into this list rather than creating one, so it must exist before
			// reading.
			_historyEntries = new List<HistoryWorkFileEvent>();
		}
		public MT1330Response(
			PurchaseOrderChangeResultCode purchaseOrderChangeResultCode,
			List<HistoryWorkFileEvent> historyEntries)
		{
			_purchaseOrderChangeResultCode = purchaseOrderChangeResultCode;
			_historyEntries = historyEntries;
		}
		#endregion

		#region Standard Xml convertable methods
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader)
		{
			_purchaseOrderChangeResultCode
				= XmlUtility.ReadRequiredElementAsEnumName<PurchaseOrderChangeResultCode>(
					xmlReader,
					XmlTag.PurchaseOrderChangeResultCode);

            // Entries are appended to the current contents of the list, after the result code
            // element has been read.
            CollectionXmlConverter.ReadFullXml<HistoryWorkFileEvent>(
                xmlReader,
                _historyEntries,
                XmlTag.HistoryEntries);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			XmlUtility.WriteRequiredElement(	
				xmlWriter, 
				XmlTag.PurchaseOrderChangeResultCode, 
				_purchaseOrderChangeResultCode);

			CollectionXmlConverter.WriteFullXml(
				xmlWriter,
				_historyEntries,
				XmlTag.HistoryEntries);
		}
		#endregion
	}
}
