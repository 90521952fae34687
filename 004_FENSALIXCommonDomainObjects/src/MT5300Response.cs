/*
 * Carries two lists of insurance companies, Erac and Sydevia, as an mt5300Response. The lists are
 * created with the instance and exposed through getter-only properties, so callers fill them in
 * place and ReadXml reads into them. WriteXml writes each list inside its own wrapper element with
 * CollectionXmlConverter, and ReadXml reads the two wrappers in that same order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

/************************************************************************
Message Type: MT5300

    <mt5300Response>
     <eracInsuranceCompanies>
      <EracInsuranceCompany>
       <carrierCode>code</carrierCode>
       <description>desc</description>
       <claimNumberMask>mask</claimNumberMask>
       <claimNumberPrefill></claimNumberPrefill>
       <representativeNumberRequired>true|false</representativeNumberRequired>
       <representativeNumberLabel>label</representativeNumberLabel>
       <representativeNumberMask>mask</representativeNumberMask>
       <representativeNumberPrefill></representativeNumberPrefill>
       <highPrecedence>true|false</highPrecedence>
       </EracInsuranceCompany>
       ..
      </eracInsuranceCompanies>
      <sydeviaInsuranceCompanies>
      </sydeviaInsuranceCompanies>
    </mt5300Response>
 
***********************************************************************/

namespace FENSALIX.Common.DomainObjects
{
    public class MT5300Response : XmlConvertableBase
    {
        /// <summary>
        /// Created once per instance and never replaced; the property returns this same list, so
        /// callers and ReadXml both work on it in place.
        /// </summary>
        private List<EracInsuranceCompany> _eracInsuranceCompanies = new List<EracInsuranceCompany>();
        public List<EracInsuranceCompany> EracInsuranceCompanies
        {
            get { return _eracInsuranceCompanies; }
        }

        /// <summary>
        /// Same pattern as the Erac list; nothing assigns a new list after construction.
        /// </summary>
        private List<SydeviaInsuranceCompany> _sydeviaInsuranceCompanies = new List<SydeviaInsuranceCompany>();
        public List<SydeviaInsuranceCompany> SydeviaInsuranceCompanies
        {
            get { return _sydeviaInsuranceCompanies; }
        }

        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // ReadFullXml is given the live field rather than a new list, so the entries it reads
            // land in the list the property returns.
            CollectionXmlConverter.ReadFullXml(xmlReader, _eracInsuranceCompanies, XmlTag.EracInsuranceCompanies);
            // The sydevia wrapper must follow the erac wrapper, matching the write order; an empty
            // list still writes an empty wrapper.
            CollectionXmlConverter.ReadFullXml(xmlReader, _sydeviaInsuranceCompanies, XmlTag.SydeviaInsuranceCompanies);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Both lists use the WriteFullXml overload, and ReadXml uses ReadFullXml for each;
            // changing the overload on one side means changing it on the other too.
            CollectionXmlConverter.WriteFullXml(xmlWriter, _eracInsuranceCompanies, XmlTag.EracInsuranceCompanies);
            CollectionXmlConverter.WriteFullXml(xmlWriter, _sydeviaInsuranceCompanies, XmlTag.SydeviaInsuranceCompanies);
        }
        #endregion

        /// <summary>
        /// Wrapper names for the two lists plus the root; the read and write sides share them.
        /// </summary>
        private class XmlTag
        {
            public const string Root                    = "mt5300Response";
            public const string EracInsuranceCompanies     = "eracInsuranceCompanies";
            public const string SydeviaInsuranceCompanies      = "sydeviaInsuranceCompanies";
        }
    }
}
