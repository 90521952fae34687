/*
 * Holds one history entry for a work file: the creating user, a timestamp, a description and an
 * item name. It converts the entry to and from XML. ReadXml and WriteXml handle the child elements
 * in the same fixed order, user info first, so any change must be made to both.
 */
namespace FENSALIX.Common.DomainObjects {
	using System;
	using FENSALIX.Framework;

	public class HistoryWorkFileEvent : XmlConvertableBase, IWorkFileEvent {
		public class XmlTag {
			public const string Root = "itemHistory";
			public const string CreatedDateTime = "createdDateTime";
			public const string Description = "description";
			public const string ItemName = "itemName";
		}
		
		private UserInfo _createdByUserInfo;
		private DateTime _createdDateTime;
		private string _description;
		private string _itemName;

		/// <summary>
		/// Used for deserialization. It leaves the user null until ReadXml runs, so calling
		/// WriteXml on a fresh instance fails its assertion.
		/// </summary>
		public HistoryWorkFileEvent() {
		}

		public HistoryWorkFileEvent(UserInfo createdByUserInfo, DateTime createdDateTime, string description, string itemName) {
			Asserter.AssertIsNotNull("createdByUserInfo", createdByUserInfo);
			_createdByUserInfo = createdByUserInfo;
			_createdDateTime = createdDateTime;
			_description = description;
			_itemName = itemName;
		}

		public UserInfo CreatedByUserInfo {
			get { return _createdByUserInfo; }
		}

		public DateTime CreatedDateTime {
			get { return _createdDateTime; }
		}

		public string Description {
			get { return _description; }
		}

		public string ItemName {
			get { return _itemName; }
		}

		public override string XmlTagRoot {
			get { return XmlTag.Root; }
		}

		public override void ReadXml(System.Xml.XmlReader xmlReader) {
			// The user info is read as a complete element including its own root. The fields below
			// are read as bare children of this object's root.
			_createdByUserInfo = (UserInfo)new UserInfo().ReadFullXml(xmlReader);
			_createdDateTime = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
			_description = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Description);
			_itemName = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ItemName);
		}

		public override void WriteXml(System.Xml.XmlWriter xmlWriter) {
			Asserter.AssertIsNotNull("CreatedByUserInfo", _createdByUserInfo);
			_createdByUserInfo.WriteFullXml(xmlWriter);
			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, _createdDateTime);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Description, _description);
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ItemName, _itemName);
		}
	}
}
