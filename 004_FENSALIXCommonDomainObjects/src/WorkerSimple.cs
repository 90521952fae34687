/*
 * Reads and writes a worker's integer id and three optional names as child elements through
 * XmlUtility. ReadXml and WriteXml share the XmlTag names and keep the same element order. The
 * version number passed to both changes nothing, so every message version has the same layout.
 */
namespace FENSALIX.Common.DomainObjects
{
	using System;
	using System.Xml;
	using FENSALIX.Framework;
	using FENSALIX.Framework.Xml;

	/// <summary>
	/// The few facts about a worker that travel with a repair order, a lead or a purchase order:
	/// who the service writer or the creator is.
	/// </summary>
	public class WorkerSimple : XmlVersionConvertableBase
	{
		private static class XmlTag
		{
			public const String Root = "workerSimple";
			public const String ID = "id";
			public const String UserName = "userName";
			public const String FirstName = "firstName";
			public const String LastName = "lastName";
		}

		/// <summary>
		/// The only required value; it is always written and must be present on read.
		/// </summary>
		public int ID { get; set; }

		public String UserName { get; set; }

		public String FirstName { get; set; }

		public String LastName { get; set; }

		/// <summary>
		/// The static form lets callers get the root tag without an instance. It returns the same
		/// text as XmlTagRoot.
		/// </summary>
		public static string XmlRootTag
		{
			get { return XmlTag.Root; }
		}

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Reads id, userName, firstName and lastName in the order WriteXml writes them.
		/// versionNumber is not used.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			ID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ID);
			UserName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.UserName);
			FirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.FirstName);
			LastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LastName);
		}

		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			// The names are optional, so they can be absent while the id is always written.
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, ID);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.UserName, UserName);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FirstName, FirstName);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LastName, LastName);
		}
	}
}
