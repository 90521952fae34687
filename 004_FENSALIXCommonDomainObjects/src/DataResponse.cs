/*
 * Declares the abstract base for every data response type and one concrete response that lists
 * abstract workers as ID and name pairs. The response reads and writes its list through
 * CollectionXmlConverter under the abstractWorkerDataResponse tag. Its static XmlRootTag lets
 * DataResponseList choose this type by element name.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	#region class DataResponseBase
	public abstract class DataResponseBase :
        XmlConvertableBase
	{
		#region Constructor
        /// <summary>
        /// Protected constructor to disallow instantiation on base class.
        /// </summary>
        /// <remarks>
        /// Added: 5/15/2013 12:42 PM UTC
        /// </remarks>
		protected DataResponseBase()
		{}
		#endregion

	} 
	 
    #endregion

    public class AbstractWorkerDataResponse : DataResponseBase
    {
        #region Properties
        private readonly List<Int32IDNamePair> _abstractWorkers;

        public List<Int32IDNamePair> AbstractWorkers
        {
            get { return _abstractWorkers; }
        } 
        #endregion

        #region Constructors
        public AbstractWorkerDataResponse()
        {
            this._abstractWorkers = new List<Int32IDNamePair>();
        }

        /// <summary>
        /// Keeps the caller's list itself, not a copy, so changes made through either reference are
        /// visible to both.
        /// </summary>
        public AbstractWorkerDataResponse(List<Int32IDNamePair> abstractWorkers)
        {
            this._abstractWorkers = abstractWorkers;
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
        /// Reads into the list this instance already holds, which the default constructor creates
        /// empty.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            CollectionXmlConverter.ReadFullXml(xmlReader, this._abstractWorkers);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            CollectionXmlConverter.WriteFullXml(xmlWriter, this._abstractWorkers);
        }

        #endregion

        static class XmlTag
        {
            public const string Root = "abstractWorkerDataResponse";
        }
    }
}
