/*
 * Carries the outcome of a correspondence commit as an mt2030Response: a result code and a list of
 * HistoryWorkFileEvent entries. WriteXml writes the code and then the historyEntries wrapper
 * through CollectionXmlConverter, and ReadXml reads them back in the same order. Unlike the mt2010
 * response, this message has no document id element.
 */
using System;
using System.Xml ;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Collections.Generic;

/************************************************************************
Message Type: MT2030

    <mt2030Response>
        <commitResultCode>0</commitResultCode>   
        <historyEntries>
        ..
        HistoryWorkFileEvent.SaveAsXml[]
        ..
        </historyEntries>
    </mt2030Response>

***********************************************************************/

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT2030Response : XmlConvertableBase
    {
        private class XmlTag
        {
            public const string Root                = "mt2030Response";
            public const string CommitResultCode    = "commitResultCode";
            public const string HistoryEntries      = "historyEntries";
        }

        public MT2030Response() { }

        /// <summary>
        /// The list is stored as given; a null list is caught only when WriteXml asserts on it.
        /// </summary>
        public MT2030Response(CorrespondenceChangeResultCode commitResultCode,
            List<HistoryWorkFileEvent> historyEntries)
        {
            CommitResultCode = commitResultCode;
            HistoryEntries = historyEntries;
        }

        #region Properties
        public CorrespondenceChangeResultCode CommitResultCode { get; private set; }
        public List<HistoryWorkFileEvent> HistoryEntries { get; private set; }
        #endregion

        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // The result code is parsed by enum name and must come before the history wrapper.
            CommitResultCode = XmlUtility.ReadRequiredElementAsEnumName<CorrespondenceChangeResultCode>(xmlReader, XmlTag.CommitResultCode);
            // A fresh list on every read keeps earlier entries out of the new result.
            HistoryEntries = new List<HistoryWorkFileEvent>();
            CollectionXmlConverter.ReadFullXml(xmlReader, HistoryEntries, XmlTag.HistoryEntries);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CommitResultCode, CommitResultCode);
            // ReadXml always assigns a list, so this assertion can fail only for a list passed in
            // as null through the constructor.
            Asserter.AssertIsNotNull("HistoryEntries", HistoryEntries);
            CollectionXmlConverter.WriteFullXml(xmlWriter, HistoryEntries, XmlTag.HistoryEntries);
        }
        #endregion
    }
}
