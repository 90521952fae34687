/*
 * Defines two small XML payloads. The first is a repairs-completed status change with an optional
 * delay reason and comments. The second is an update result that pairs a result code with history
 * entries. Both write their enums by name and read them back by name, and each reads its elements
 * in the order it writes them.
 */
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml.Serialization;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class RepairsCompletedChange : XmlConvertableBase
	{
		private static class XmlTag
		{
			public const string Root = "repairsCompletedChange";
			public const string StatusChangeType = "statusChangeType";
			public const string DelayReason = "delayReason";
			public const string Comments = "comments";
		}

		public RepairsCompletedChangeType StatusChangeType { get; set; }
		public RepairsCompletedChangeReasonType? DelayReason { get; set; }

		private string _comments;
		public string Comments
		{
			get { return _comments; }

			set
			{
				// Comments may be empty but not longer than the 1000 passed to the asserter. The
				// check also runs when ReadXml assigns the value.
				Asserter.AssertIsValidString("Comments", value, 0, 1000, true);

				_comments = value;
			}
		}

		/// <summary>
		/// Static copy of the root tag, so callers can get the element name without an instance.
		/// </summary>
		public static string XmlRoot
		{
			get { return XmlTag.Root; }
		}

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader)
		{
			StatusChangeType = xmlReader.ReadRequiredElementAsEnumName<RepairsCompletedChangeType>(XmlTag.StatusChangeType);
			// Read as nullable, so a status change can carry no delay reason.
			DelayReason = xmlReader.ReadOptionalElementAsEnumName<RepairsCompletedChangeReasonType>(XmlTag.DelayReason);
			Comments = xmlReader.ReadOptionalElement(XmlTag.Comments);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			xmlWriter.WriteRequiredElement(XmlTag.StatusChangeType, StatusChangeType);
			xmlWriter.WriteOptionalElement(XmlTag.DelayReason, DelayReason);
			xmlWriter.WriteOptionalElement(XmlTag.Comments, Comments);
        }
    }
    public sealed class RepairOrderUpdateResult : XmlConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "repairOrderUpdateResult";
            public const string UpdateResultCode = "resultCode";
			public const string HistoryEntries = "historyEntries";
        }

        private RepairOrderUpdateResultCode _updateResultCode;
		private List<HistoryWorkFileEvent> _historyEntries;

		/// <summary>
		/// Starts with an empty list because ReadXml fills _historyEntries rather than replacing
		/// it.
		/// </summary>
		public RepairOrderUpdateResult()
		{
			_historyEntries = new List<HistoryWorkFileEvent>();
		}

		/// <summary>
		/// Stores the caller's list reference as is, so later changes to that list show through
		/// HistoryEntries.
		/// </summary>
		public RepairOrderUpdateResult(RepairOrderUpdateResultCode updateResultCode, List<HistoryWorkFileEvent> historyEntries)
        {
            _updateResultCode = updateResultCode;
			_historyEntries = historyEntries;
		}

		/// <summary>
		/// No setter: the result code and the history list are set only by a constructor or by
		/// ReadXml.
		/// </summary>
		public RepairOrderUpdateResultCode RepairOrderUpdateResultCode
        {
            get
            {
                return _updateResultCode;
            }
		}

		public List<HistoryWorkFileEvent> HistoryEntries
		{
			get
			{
				return _historyEntries;
			}
		}

		public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            _updateResultCode = xmlReader.ReadRequiredElementAsEnumName<RepairOrderUpdateResultCode>(XmlTag.UpdateResultCode);
			CollectionXmlConverter.ReadFullXml(xmlReader, _historyEntries, XmlTag.HistoryEntries);
		}

        public override void WriteXml(XmlWriter xmlWriter)
        {
			xmlWriter.WriteRequiredElement(XmlTag.UpdateResultCode, _updateResultCode);
			CollectionXmlConverter.WriteFullXml(xmlWriter, _historyEntries, XmlTag.HistoryEntries);
        }
    }
}
