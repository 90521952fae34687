using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;

using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Holds a master <see cref="Customer"/> and the IDs of the contacts to merge into it.
	/// </summary>
	public class CustomerMergeList : XmlVersionConvertableBase
	{
		private Customer _masterContact;

		private readonly List<Int32XmlWrapper> _contactIDs = new List<Int32XmlWrapper>();

		/// <summary>
		/// Initializes a new instance of the <see cref="CustomerMergeList"/> class.
		/// </summary>
		public CustomerMergeList()
		{
			_masterContact = new Customer();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CustomerMergeList"/> class.
		/// </summary>
		public CustomerMergeList(Customer contact, IList<int> contactIDs)
		{
			// The caller's Customer is stored by reference, not copied. A null contactIDs list
			// throws in the foreach.
			_masterContact = contact;
			foreach (int contactID in contactIDs)
			{
				_contactIDs.Add(new Int32XmlWrapper(contactID));
			}
		}



		/// <summary>
		/// Gets the master contact.
		/// </summary>
		public Customer MasterContact
		{
			get { return _masterContact; }
		}

		/// <summary>
		/// Gets the contact IDs.
		/// </summary>
		public ReadOnlyCollection<Int32XmlWrapper> ContactIDs
		{
			// The wrapper is read-only, but it reflects later changes to the underlying list.
			get { return _contactIDs.AsReadOnly(); }
		}

		#region ConvertableBase members
		/// <summary>
		/// Reads the master contact and the contact IDs.
		/// </summary>
		/// <param name="xmlReader"></param>
		/// <param name="versionNumber"></param>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{

			// Reads into the existing master contact. The order must match WriteXml: the contact
			// first, then the IDs.
			_masterContact.ReadFullXml(xmlReader, versionNumber);

			CollectionXmlConverter.ReadFullXml(xmlReader, _contactIDs);
		}

		/// <summary>
		/// Writes the master contact and the contact IDs.
		/// </summary>
		/// <param name="xmlWriter"></param>
		/// <param name="versionNumber"></param>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{

			_masterContact.WriteFullXml(xmlWriter, versionNumber);
			CollectionXmlConverter.WriteFullXml(xmlWriter, _contactIDs);
		}

		/// <summary>
		/// Gets the XML tag root.
		/// </summary>
		/// <value></value>
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}
		#endregion ConvertableBase members

		private static class XmlTag
		{
			/// <summary>
			/// Root tag.
			/// </summary>
			public const string Root = "customerMerge";
		}
	}
}
