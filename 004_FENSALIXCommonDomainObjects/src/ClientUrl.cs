using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Collection of global URLs that are uses in web applications
	/// </summary>
	[XmlSchemaVersion(1.0)]
	[XmlVersionSchemaVersion(44, 1.0)]
	[XmlVersionSchemaVersion(45, 1.1)]
	[XmlVersionSchemaVersion(47, 1.2)]
	public class ClientUrlCollection : ReferenceDataEntryDictWrapper<byte, ClientUrl>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ClientUrlCollection"/> class.
		/// </summary>
		public ClientUrlCollection()
		{
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="ClientUrlCollection"/> class.
		/// </summary>
		/// <param name="list">The list.</param>
		/// <param name="modifiedDateTime">The modified date time.</param>
		public ClientUrlCollection(IEnumerable<ClientUrl> list, DateTime modifiedDateTime)
			: base(list, modifiedDateTime)
		{
		}
	}


	/// <summary>
	/// Client URL for Uniguide and Pathways
	/// </summary>
	public class ClientUrl : ListConvertableBase, IKeyable<byte>
	{
		/// <summary>
		/// Gets or sets the ID.
		/// </summary>
		/// <value>The ID.</value>
		public byte ID { get; set; }

		/// <summary>
		/// Gets or sets the type of the url.
		/// </summary>
		/// <value>The type of the url.</value>
		public ClientUrlType UrlType { get; set; }

		/// <summary>
		/// Gets or sets the URL.
		/// </summary>
		/// <value>The URL.</value>
		public string Url { get; set; }

		/// <summary>
		/// Gets or sets the created date time.
		/// </summary>
		/// <value>The created date time.</value>
		public DateTime CreatedDateTime { get; set; }

		/// <summary>
		/// Gets or sets the modified date time.
		/// </summary>
		/// <value>The modified date time.</value>
		public DateTime ModifiedDateTime { get; set; }


		private class LocalXmlTag
		{
			public const string Root = "clientUrl";
			public const string ID = "ID";
			public const string ClientUrlType = "clientUrlType";
			/// <summary>
			/// Root and the URL element share the tag name "clientUrl", so the URL element carries
			/// the same name as its parent.
			/// </summary>
			public const string ClientUrl = "clientUrl";
			public const string CreatedDateTime = "createdDateTime";
			public const string ModifiedDateTime = "modifiedDateTime";
		}

		protected override string xmlTagRoot
		{
			get { return LocalXmlTag.Root; }
		}


		#region IKeyable Interface -------------------------

		/// <summary>
		/// The key used by the dictionary wrapper is the byte ID, so IDs must be unique within a
		/// collection and range from 0 to 255.
		/// </summary>
		public byte Key
		{
			get { return ID; }
		}

		#endregion

		/// <summary>
		/// When overridden in a derived class, reads the XML for the business entity.
		/// </summary>
		/// <param name="xmlReader">The XML reader to read from.</param>
		/// <param name="versionNumber">The version number.</param>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// Elements are read in the same fixed order WriteXml writes them. Changing the order
			// on one side breaks reading existing XML.
			ID = XmlUtility.ReadRequiredElementAsByte(xmlReader, LocalXmlTag.ID);
			// The URL type is read by its enum name, so renaming a ClientUrlType member stops
			// older XML from loading.
			UrlType = XmlUtility.ReadRequiredElementAsEnumName<ClientUrlType>(xmlReader, LocalXmlTag.ClientUrlType);
			Url = XmlUtility.ReadRequiredElement(xmlReader, LocalXmlTag.ClientUrl);
			CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, LocalXmlTag.CreatedDateTime);
			ModifiedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, LocalXmlTag.ModifiedDateTime);
		}


		/// <summary>
		/// When overridden in a derived class, writes the current object to the XmlWriter.
		/// </summary>
		/// <param name="xmlWriter">The XmlWriter to write the items to.</param>
		/// <param name="versionNumber">The version number, usually only needed for collections, the base objects (i.e.: carrier, insuranceCompany, etc) should ignore this value.</param>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, LocalXmlTag.ID, ID);
			XmlUtility.WriteRequiredElement(xmlWriter, LocalXmlTag.ClientUrlType, UrlType);
			XmlUtility.WriteRequiredElement(xmlWriter, LocalXmlTag.ClientUrl, Url);
			XmlUtility.WriteRequiredElement(xmlWriter, LocalXmlTag.CreatedDateTime, CreatedDateTime);
			XmlUtility.WriteRequiredElement(xmlWriter, LocalXmlTag.ModifiedDateTime, ModifiedDateTime);
		}
	}
}
