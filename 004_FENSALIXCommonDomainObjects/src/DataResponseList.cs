/*
 * Holds a mixed list of data responses and converts it to and from XML under the dataResponseList
 * tag. Each response writes its own full XML in list order. Reading collects sibling elements at
 * the starting depth and builds the response type whose static tag equals the element name.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class DataResponseList : XmlConvertableBase
	{
		#region Fields & Properties

		/// <summary>
		/// Null after the default constructor until ReadXml or the list constructor supplies a
		/// list.
		/// </summary>
		private List<DataResponseBase> _dataResponses;
		public List<DataResponseBase> DataResponses
		{
			get { return _dataResponses; }
		}

		#endregion

		#region Constructors

		public DataResponseList()
		{}

		public DataResponseList(List<DataResponseBase> dataResponses)
		{
			_dataResponses = dataResponses;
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
			this._dataResponses = new List<DataResponseBase>();
			// The loop keeps reading while the reader stays at this depth, so each ReadFullXml
			// call has to leave the reader on the next sibling or at a different depth.
			var outerDepth = xmlReader.Depth;
			while(xmlReader.Depth == outerDepth)
			{
				this._dataResponses.Add(createItem(xmlReader));
			}
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			foreach(var dataResponse in _dataResponses)
			{
				dataResponse.WriteFullXml(xmlWriter);
			}
		}
		#endregion

		/// <summary>
		/// Tries five response tags in turn; any other element name raises
		/// FENSALIXEnumSwitchException carrying that name.
		/// </summary>
		private static DataResponseBase createItem(System.Xml.XmlReader xmlReader)
		{
			if(xmlReader.Name == GeographyDataResponse.XmlRootTag)
			{
				var geographyDataResponse = new GeographyDataResponse();
				geographyDataResponse.ReadFullXml(xmlReader);
				return geographyDataResponse;
			}
			if(xmlReader.Name == WorkerDataResponse.XmlRootTag)
			{
				var workerDataResponse = new WorkerDataResponse();
				workerDataResponse.ReadFullXml(xmlReader);
				return workerDataResponse;
			}
			if(xmlReader.Name == AbstractWorkerDataResponse.XmlRootTag)
			{
				var abstractWorkerDataResponse = new AbstractWorkerDataResponse();
				abstractWorkerDataResponse.ReadFullXml(xmlReader);
				return abstractWorkerDataResponse;
			}
			if(xmlReader.Name == ContactDataResponse.XmlRootTag)
			{
				var contactDataResponse = new ContactDataResponse();
				contactDataResponse.ReadFullXml(xmlReader);
				return contactDataResponse;
			}
			if(xmlReader.Name == VendorDataResponse.XmlRootTag)
			{
				var vendorDataResponse = new VendorDataResponse();
				vendorDataResponse.ReadFullXml(xmlReader);
				return vendorDataResponse;
			}
			throw new FENSALIXEnumSwitchException(xmlReader.Name);
		}
		private static class XmlTag
		{
			public const String Root = "dataResponseList";
		}
		#endregion

	}
}
