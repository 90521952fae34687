/*
 * Requests workers by 32-bit ID together with an optional parameter name, and converts both to XML
 * under the workerDataRequest tag. The parameter name is written and read first as an optional
 * element, and the ID list follows through CollectionXmlConverter.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class WorkerDataRequest : DataRequestBase
    {

		#region Properties & Fields
		/// <summary>
		/// Null after the default constructor; only the two-argument constructor and ReadXml assign
		/// it.
		/// </summary>
		private String _parameterName;
		public String ParameterName
		{
			get { return _parameterName; }
		}

		private readonly List<Int32> _workerIDs;
		public List<Int32> WorkerIDs
        {
			get { return _workerIDs; }
        } 
		#endregion

		#region Constructors
		public WorkerDataRequest()
        {
			this._workerIDs = new List<Int32>();
        }

		public WorkerDataRequest(String parameterName,IEnumerable<Int32> workerIDs)
        {
			this._workerIDs = new List<Int32>(workerIDs);
			this._parameterName = parameterName;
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
			// Must come before the list read because WriteXml emits parameterName ahead of the
			// IDs.
			this._parameterName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ParameterName);
			CollectionXmlConverter.ReadFullXml(xmlReader, this._workerIDs);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
		    XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ParameterName, _parameterName);
		    CollectionXmlConverter.WriteFullXml(xmlWriter, this._workerIDs);
		}

		#endregion

		static class XmlTag
        {
			public const String Root = "workerDataRequest";
            public const String ParameterName = "parameterName";
		}

    }
}
