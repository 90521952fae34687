/*
 * Requests vendors by 64-bit ID and converts the ID list to and from XML under the
 * vendorDataRequest tag through CollectionXmlConverter.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class VendorDataRequest : DataRequestBase
    {
		#region Properties

		private readonly List<Int64> _vendorIDs;
		
		public List<Int64> VendorIDs
        {
			get { return _vendorIDs; }
        } 

		#endregion

		#region Constructors
		public VendorDataRequest()
		{
			this._vendorIDs = new List<Int64>();
		}

		/// <summary>
		/// Copies the IDs into a list this request owns; the field is readonly, so ReadXml passes
		/// that same list to the converter.
		/// </summary>
		public VendorDataRequest(IEnumerable<Int64> vendorIDs)
        {
			this._vendorIDs = new List<Int64>(vendorIDs);
        }

		#endregion

		#region IXmlTransferConvertible Members

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}
		
		/// <summary>
		/// Lets DataRequestList recognise this request by element name.
		/// </summary>
		public static String XmlRootTag
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader)
		{
		    CollectionXmlConverter.ReadFullXml(xmlReader, this._vendorIDs);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			CollectionXmlConverter.WriteFullXml(xmlWriter, this._vendorIDs);
		}

		#endregion

		static class XmlTag
        {
			public const String Root = "vendorDataRequest";
		}

    }
}
