using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Response from MT5620 command
	/// </summary>
	public sealed class MT5620Response : XmlVersionConvertableBase
	{
		/// <summary>
		/// Gets the DealerManagementROLink
		/// </summary>
		public DealerManagementROLink DealerManagementROLink {get; set;}

		/// <summary>
		/// Default constructor
		/// </summary>
		public MT5620Response()
		{
		}


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dealerManagementROLink"></param>
		public MT5620Response(DealerManagementROLink dealerManagementROLink)
		{
			this.DealerManagementROLink = dealerManagementROLink;
		}

		/// <summary>
		/// Private class for XML tag names.
		/// </summary>
		static class XmlTag
		{
			public const string Root                          = "mt5620Response";
		}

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
		/// <param name="versionNumber">Indicates what version of the object to XML using</param>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// It is possible that there may not be a link status, so just check the tag before attempt to read.
			
			if (xmlReader.Name == DealerManagementROLink.XmlRootTag)
			{
				this.DealerManagementROLink = new DealerManagementROLink();
				this.DealerManagementROLink.ReadFullXml( xmlReader, versionNumber);
			}
		}

		/// <summary>
		/// Writes the object out to XML
		/// </summary>
		/// <param name="xmlWriter"><see cref="XmlWriter" /></param>
		/// <param name="versionNumber">Indicates what version of the object to XML using</param>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			// A null link writes nothing, which ReadXml handles with its tag-name check.
			if (this.DealerManagementROLink != null)
			{
				this.DealerManagementROLink.WriteFullXml(xmlWriter, versionNumber);
			}
		}
	}
}
