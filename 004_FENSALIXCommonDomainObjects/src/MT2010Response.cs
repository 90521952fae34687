/*
 * Carries the outcome of a correspondence commit as an mt2010Response. The message holds a result
 * code, an optional correspondence document id and a list of HistoryWorkFileEvent entries.
 * WriteXml emits the code, then the id, then the historyEntries wrapper, and ReadXml consumes them
 * in that same order. The code is read by enum name, the id through the optional-element helpers,
 * and the entries through CollectionXmlConverter.
 */
using System;
using System.Xml ;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Collections.Generic;

/************************************************************************
Message Type: MT2010

    <mt2010Response>
        <commitResultCode>0</commitResultCode>   
        <correspondenceDocumentID>0</correspondenceDocumentID>    <!-- only present if success=true --> 
        <historyEntries>
        ..
        HistoryWorkFileEvent.SaveAsXml[]
        ..
        </historyEntries>
    </mt2010Response>
***********************************************************************/

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT2010Response : XmlConvertableBase
    {
        private class XmlTag
        {
            public const string Root = "mt2010Response";
            public const string CommitResultCode = "commitResultCode";
            public const string CorrespondenceDocumentID = "correspondenceDocumentID";
            public const string HistoryEntries = "historyEntries";
        }

        public MT2010Response() { }

        /// <summary>
        /// historyEntries is stored as given without a check. The not-null assertion in WriteXml is
        /// the first place a null list is caught.
        /// </summary>
        public MT2010Response(CorrespondenceChangeResultCode commitResultCode, long? correspondenceDocumentID,
            List<HistoryWorkFileEvent> historyEntries)
        {
            CorrespondenceDocumentID = correspondenceDocumentID;
            CommitResultCode = commitResultCode;
            HistoryEntries = historyEntries;
        }

        #region Properties
        
        public CorrespondenceChangeResultCode CommitResultCode { get; private set; }

        public long? CorrespondenceDocumentID { get; private set; }

        public List<HistoryWorkFileEvent> HistoryEntries { get; private set; }

        #endregion

        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // Parsed with the enum-name helper, so the commitResultCode text is expected to be a
            // CorrespondenceChangeResultCode member name rather than its number.
            CommitResultCode = XmlUtility.ReadRequiredElementAsEnumName<CorrespondenceChangeResultCode>(xmlReader, XmlTag.CommitResultCode);
            // A missing correspondenceDocumentID element comes back through the optional Int64
            // helper into the nullable property.
            CorrespondenceDocumentID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.CorrespondenceDocumentID);
            // A new list is made on every read, so entries from an earlier read of the same
            // instance are not kept.
            HistoryEntries = new List<HistoryWorkFileEvent>();
            CollectionXmlConverter.ReadFullXml(xmlReader, HistoryEntries, XmlTag.HistoryEntries);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CommitResultCode, CommitResultCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CorrespondenceDocumentID, CorrespondenceDocumentID);
            // The list can be null only if null was passed to the constructor, because ReadXml
            // always assigns a new list.
            Asserter.AssertIsNotNull("HistoryEntries", HistoryEntries);
            CollectionXmlConverter.WriteFullXml(xmlWriter, HistoryEntries, XmlTag.HistoryEntries);
        }
        #endregion
    }
}
