/*
 * Holds a mixed list of data requests and converts it to and from XML under the dataRequestList
 * tag. Writing has each request emit its own full XML in list order. Reading walks sibling
 * elements at one depth and uses each element's name to choose the request type to build. A name
 * that matches no request tag stops the read with FENSALIXEnumSwitchException.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class DataRequestList : XmlConvertableBase
	{
		#region Fields & Properties

		/// <summary>
		/// Not readonly because ReadXml swaps in a fresh list, which drops any previous contents.
		/// </summary>
		private List<DataRequestBase> _dataRequests;
		public List<DataRequestBase> DataRequests
		{
			get { return _dataRequests; }
		}

		#endregion

		#region Constructors

		public DataRequestList()
		{
			_dataRequests = new List<DataRequestBase>();
		}

		/// <summary>
		/// The list is stored without a copy. The default constructor starts with an empty list.
		/// </summary>
		public DataRequestList(List<DataRequestBase> dataRequests)
		{
			_dataRequests = dataRequests;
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
			this._dataRequests = new List<DataRequestBase>();
			// Sibling elements share the depth the reader starts at. The loop stops once the
			// reader sits at another depth, such as the closing parent, so each item read must
			// move the reader forward.
			var outerDepth = xmlReader.Depth;
			while(xmlReader.Depth == outerDepth)
			{
				this._dataRequests.Add(createItem(xmlReader));
			}
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			foreach(var dataRequest in _dataRequests)
			{
				dataRequest.WriteFullXml(xmlWriter);
			}
		}
		#endregion

		/// <summary>
		/// Compares names exactly against each type's static XmlRootTag in a fixed order; for
		/// example, an element named vendorDataRequest fails the first four checks and builds a
		/// VendorDataRequest.
		/// </summary>
		private static DataRequestBase createItem(System.Xml.XmlReader xmlReader)
		{
			if(xmlReader.Name == GeographyDataRequest.XmlRootTag)
			{
				var geographyDataRequest = new GeographyDataRequest();
				geographyDataRequest.ReadFullXml(xmlReader);
				return geographyDataRequest;
			}
			if(xmlReader.Name == WorkerDataRequest.XmlRootTag)
			{
				var workerDataRequest = new WorkerDataRequest();
				workerDataRequest.ReadFullXml(xmlReader);
				return workerDataRequest;
			}
			if (xmlReader.Name == AbstractWorkerDataRequest.XmlRootTag)
		    {
			    var abstractWorkerDataRequest = new AbstractWorkerDataRequest();
                abstractWorkerDataRequest.ReadFullXml(xmlReader);
                return abstractWorkerDataRequest;
		    }
			if(xmlReader.Name == ContactDataRequest.XmlRootTag)
			{
				var contactDataRequest = new ContactDataRequest();
				contactDataRequest.ReadFullXml(xmlReader);
				return contactDataRequest;
			}
			if (xmlReader.Name == VendorDataRequest.XmlRootTag)
			{
				var vendorDataRequest = new VendorDataRequest();
				vendorDataRequest.ReadFullXml(xmlReader);
				return vendorDataRequest;
			}
			throw new FENSALIXEnumSwitchException(xmlReader.Name);
		}

		private static class XmlTag
		{
			public const String Root = "dataRequestList";
		}

		#endregion
	}
}
