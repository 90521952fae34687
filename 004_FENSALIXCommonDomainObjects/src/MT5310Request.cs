/*
 * Carries two lists of carrier code strings, Erac and Sydevia, as an mt5310Request. The lists are
 * created with the instance and exposed only through getters, so callers add codes to them
 * directly. Both directions use the ReadXml and WriteXml overloads of CollectionXmlConverter, with
 * one wrapper element per list and the Erac list first.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

/************************************************************************
Message Type: MT5310

    <mt5310Request>
     <eracCarrierCodes>
      <item>Code</item>
       ..
       <item>Code</item>
     </eracCarrierCodes>
     <sydeviaCarrierCodes>
      <item>Code</item>
       ..
       <item>Code</item>
     </sydeviaCarrierCodes>
    </mt5310Request>
 
***********************************************************************/

namespace FENSALIX.Common.DomainObjects
{
    public class MT5310Request : XmlConvertableBase
    {
        /// <summary>
        /// Never replaced, so the list a caller fills before WriteXml is the one that gets written,
        /// and ReadXml reads into this same list.
        /// </summary>
        private List<string> _eracCarrierCodes = new List<string>();
        public List<string> EracCarrierCodes
        {
            get { return _eracCarrierCodes; }
        }

        private List<string> _sydeviaCarrierCodes = new List<string>();
        public List<string> SydeviaCarrierCodes
        {
            get { return _sydeviaCarrierCodes; }
        }

        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // The string lists use the ReadXml overload, which must match the WriteXml overload
            // used for them below.
            CollectionXmlConverter.ReadXml(xmlReader, EracCarrierCodes, XmlTag.EracCarrierCodes);
            // The sydevia codes must follow the erac codes, matching the write order below.
            CollectionXmlConverter.ReadXml(xmlReader, SydeviaCarrierCodes, XmlTag.SydeviaCarrierCodes);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Erac codes are written first; swapping these two calls would break the read order in
            // ReadXml.
            CollectionXmlConverter.WriteXml(xmlWriter, EracCarrierCodes, XmlTag.EracCarrierCodes);
            CollectionXmlConverter.WriteXml(xmlWriter, SydeviaCarrierCodes, XmlTag.SydeviaCarrierCodes);
        }
        #endregion

        private sealed class XmlTag
        {
            public const string Root                = "mt5310Request";
            public const string EracCarrierCodes    = "eracCarrierCodes";
            public const string SydeviaCarrierCodes   = "sydeviaCarrierCodes";
        }
    }
}
