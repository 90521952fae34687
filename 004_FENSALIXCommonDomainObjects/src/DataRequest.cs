/*
 * Declares the abstract base for every data request type and one concrete request that carries
 * abstract worker IDs. Each concrete request gives its XML tag both as an instance property and as
 * a static one, and passes its ID list to CollectionXmlConverter for reading and writing.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{

	public abstract class DataRequestBase :
        XmlConvertableBase
	{
		#region Constructor
        /// <summary>
        /// Protected constructor to disallow instantiation on base class.
        /// </summary>
        /// <remarks>
        /// Added: 5/15/2013 12:42 PM UTC
        /// </remarks>
		protected DataRequestBase()
		{}
		#endregion

	}
	
	public sealed class AbstractWorkerDataRequest : DataRequestBase
	{

		#region Properties
		private readonly List<Int32> _abstractWorkerIDs;
		public List<Int32> AbstractWorkerIDs
		{
			get { return _abstractWorkerIDs; }
		} 
		#endregion

		#region Constructors
		public AbstractWorkerDataRequest()
		{
			this._abstractWorkerIDs = new List<Int32>();
		}
		public AbstractWorkerDataRequest(IEnumerable<Int32> abstractWorkerIDs)
		{
			// The IDs are copied into a new list; a null sequence makes the List constructor throw
			// ArgumentNullException.
			this._abstractWorkerIDs = new List<Int32>(abstractWorkerIDs);
		}
		#endregion

		#region XmlConvertableBase Members

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public static String XmlRootTag
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Reads into the list created by the constructor rather than into a new one.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader)
		{
			CollectionXmlConverter.ReadFullXml(xmlReader, this._abstractWorkerIDs);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			CollectionXmlConverter.WriteFullXml(xmlWriter, this._abstractWorkerIDs);
		}

		#endregion

		static class XmlTag
        {
			public const String Root = "abstractWorkerDataRequest";
		}
    }
}
