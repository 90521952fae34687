/*
 * A read-only pair of a 32-bit ID and a name that converts to XML as an int32IDNamePair element
 * with id and name children.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{

	public class Int32IDNamePair : XmlConvertableBase
	{
		#region Fields & Properties

		private Int32 _id;
		public Int32 ID
		{
			get { return _id; }
		}

		private String _name;
		public String Name
		{
			get { return _name; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Leaves ID at 0 and Name null until ReadXml sets them; neither property has a setter.
		/// </summary>
		public Int32IDNamePair()
		{}

		public Int32IDNamePair(Int32 id, String name)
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
            // Reads id before name, the same order WriteXml writes them, and treats both as
            // required elements.
            this._id = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ID);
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
			public const String Root = "int32IDNamePair";
			public const String ID = "id";
			public const String Name = "name";
		}
		#endregion


	}
}
