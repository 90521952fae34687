/*
 * Holds contact ID and name pairs that answer a contact request, and moves them to and from XML
 * under the contactDataResponse tag through CollectionXmlConverter.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public class ContactDataResponse : DataResponseBase
    {
		#region Properties
		private readonly List<Int32IDNamePair> _contacts;
		public List<Int32IDNamePair> Contacts
        {
			get { return _contacts; }
        } 
		#endregion

		#region Constructors
		public ContactDataResponse()
        {
			this._contacts = new List<Int32IDNamePair>();
        }

		/// <summary>
		/// Stores the caller's list without copying, so both sides share one list; passing null
		/// leaves Contacts null.
		/// </summary>
		public ContactDataResponse(List<Int32IDNamePair> contacts)
        {
			this._contacts = contacts;
        }
		#endregion

		#region IXmlTransferConvertible Members

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Static twin of XmlTagRoot, so DataResponseList can match an element name to this type
		/// before any instance exists.
		/// </summary>
		public static String XmlRootTag
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader)
		{
			CollectionXmlConverter.ReadFullXml(xmlReader, this._contacts);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			CollectionXmlConverter.WriteFullXml(xmlWriter, this._contacts);
		}
		#endregion

		static class XmlTag
		{
			public const String Root = "contactDataResponse";
		}
	}
}
