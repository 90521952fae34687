/*
 * Answers a worker request with worker ID and name pairs and the optional parameter name, and
 * converts both to XML under the workerDataResponse tag. Reading and writing use the same order:
 * parameterName first as an optional element, then the list through CollectionXmlConverter.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class WorkerDataResponse : DataResponseBase
    {
        #region Properties

        /// <summary>
        /// Stays null after the default constructor until ReadXml assigns it.
        /// </summary>
        private String _parameterName;
        public String ParameterName
        {
            get { return _parameterName; }
        }

        private readonly List<Int32IDNamePair> _workers;
        public List<Int32IDNamePair> Workers
        {
            get { return _workers; }
        } 
        #endregion

        #region Constructors
        public WorkerDataResponse()
        {
            this._workers = new List<Int32IDNamePair>();
        }

        /// <summary>
        /// Unlike WorkerDataRequest, which copies its IDs, this keeps the caller's list reference.
        /// </summary>
        public WorkerDataResponse(String parameterName, List<Int32IDNamePair> workers)
        {
            this._parameterName = parameterName;
            this._workers = workers;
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
            // Reads parameterName before the workers, which is the order WriteXml uses.
            this._parameterName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ParameterName);
            CollectionXmlConverter.ReadFullXml(xmlReader, this._workers);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ParameterName, _parameterName);
            CollectionXmlConverter.WriteFullXml(xmlWriter, this._workers);
        }
        #endregion

        static class XmlTag
        {
            public const string Root = "workerDataResponse";
            public const string ParameterName = "parameterName";
        }
    }
}
