/*
 * Carries a list of contact IDs as a data request and converts it to and from XML under the
 * contactDataRequest tag, handing the list itself to CollectionXmlConverter for both reading and
 * writing.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class ContactDataRequest : DataRequestBase
    {
		#region Properties
		/// <summary>
		/// Readonly fixes only the list reference, so ReadXml works on this same list instance.
		/// </summary>
		private readonly List<Int32> _contactIDs;
		public List<Int32> ContactIDs
        {
			get { return _contactIDs; }
        } 
		#endregion

		#region Constructors
		public ContactDataRequest()
		{
			this._contactIDs = new List<Int32>();
		}

		/// <summary>
		/// Copies the given IDs, so later changes to the caller's sequence do not reach this
		/// request.
		/// </summary>
		public ContactDataRequest(IEnumerable<Int32> contactIDs)
        {
			this._contactIDs = new List<Int32>(contactIDs);
        }
		#endregion

		#region IXmlTransferConvertible Members

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}
		
		public static String XmlRootTag
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader)
		{
			CollectionXmlConverter.ReadFullXml(xmlReader, this._contactIDs);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			CollectionXmlConverter.WriteFullXml(xmlWriter, this._contactIDs);
		}

		#endregion

		static class XmlTag
        {
			public const String Root = "contactDataRequest";
		}

    }
}
