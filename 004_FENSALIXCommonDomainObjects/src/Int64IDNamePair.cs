/*
 * A read-only pair of a 64-bit ID and a name, converted to XML as an int64IDNamePair element with
 * id and name children; it mirrors Int32IDNamePair apart from the ID width.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public class Int64IDNamePair : XmlConvertableBase
	{
		#region Fields & Properties

		private long _id;
		public long ID
		{
			get { return _id; }
		}

		private String _name;
		public string Name
		{
			get { return _name; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// ID stays 0 and Name stays null until ReadXml fills them.
		/// </summary>
		public Int64IDNamePair()
		{}

		public Int64IDNamePair(long id, String name)
		{
			this._id = id;
			this._name = name;
		}

		#endregion

		#region XmlConvertableBase Members

		#region IXmlTransferConvertible Members

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader)
		{
            // Parses the id element as a 64-bit value; it must come before name, matching
            // WriteXml.
            this._id = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ID);
            this._name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, this._id);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, this._name);
		}
		#endregion

		static class XmlTag
		{
			public const String Root = "int64IDNamePair";
			public const String ID = "id";
			public const String Name = "name";
		}
		#endregion
	}
}
