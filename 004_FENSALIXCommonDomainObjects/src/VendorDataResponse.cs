/*
 * Carries vendor ID and name pairs with 64-bit IDs, and reads and writes them as XML under the
 * vendorDataResponse tag through CollectionXmlConverter.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Response to the <see cref="VendorDataRequest"/> request to retrive list of <see cref="Int64IDNamePair"/>
	/// </summary>
    public class VendorDataResponse : DataResponseBase
    {
		#region Properties
		private readonly List<Int64IDNamePair> _vendors;
		public List<Int64IDNamePair> Vendors
        {
			get { return _vendors; }
        } 
		#endregion

		#region Constructors
		public VendorDataResponse()
        {
			this._vendors = new List<Int64IDNamePair>();
        }

		/// <summary>
		/// Keeps the passed list itself, so the caller and this response share it; a null argument
		/// leaves Vendors null.
		/// </summary>
		public VendorDataResponse(List<Int64IDNamePair> vendors)
        {
			this._vendors = vendors;
        }

		#endregion

		#region IXmlTransferConvertible Members

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Lets DataResponseList match this type by element name without creating an instance.
		/// </summary>
		public static String XmlRootTag
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader)
		{
			CollectionXmlConverter.ReadFullXml(xmlReader, this._vendors);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			CollectionXmlConverter.WriteFullXml(xmlWriter, this._vendors);
		}

		#endregion

		static class XmlTag
		{
			public const String Root = "vendorDataResponse";
		}
	}
}
