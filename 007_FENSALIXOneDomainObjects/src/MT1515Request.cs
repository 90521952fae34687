/*
 * Carries a credit memo and an optional labor assignment, converted to and from versioned XML. The
 * credit memo always comes first. ReadXml then checks whether the reader is on a labor assignment
 * root element to decide whether to read one, and WriteXml writes the assignment only when it is
 * set.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.One.DomainObjects
{   
    public sealed class MT1515Request : XmlVersionConvertableBase
    {
        public MT1515Request()
        {
        }

        public MT1515Request(CreditMemo creditMemo, LaborAssignment laborAssignment)
        {
            CreditMemo = creditMemo;
            LaborAssignment = laborAssignment;
        }

        public CreditMemo CreditMemo
        {
            get;
            private set;
        }
        public LaborAssignment LaborAssignment
        {
            get;
            private set;
        }

        #region Request

        #region XML Serializable
        #region IXmlConvertable Members
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // A new instance is set before reading, so ReadFullXml fills a fresh object rather
            // than one left from earlier state.
            CreditMemo = new CreditMemo();
            CreditMemo.ReadFullXml(xmlReader, versionNumber);

            // NOTE: This is optional, not everyone will have one. We need to determine the next thing to read.
            if (xmlReader.Name == LaborAssignment.XmlRootTag)
            {
                LaborAssignment = new LaborAssignment();
                LaborAssignment.ReadFullXml(xmlReader, versionNumber);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // CreditMemo must be set, by the constructor or by ReadXml, before writing, because it
            // is dereferenced here without a check.
            CreditMemo.WriteFullXml(xmlWriter,versionNumber);

            // Mirrors the name check in ReadXml: a missing assignment writes nothing, so the
            // reader finds no labor assignment element after the credit memo.
            if(LaborAssignment != null)
            {
                LaborAssignment.WriteFullXml(xmlWriter, versionNumber);
            }
        }

        #endregion
        #endregion

        private static class XmlTag
        {
            public const string Root = "mT1515Request";
        }

        #endregion
    }
}
