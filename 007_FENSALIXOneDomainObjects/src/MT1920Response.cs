/*
 * Response to a timecard change that reports a TimecardChangeResultCode and, optionally, the pay
 * period. WriteXml writes the result code and then the pay period only when one is set. ReadXml
 * reads the code and builds a PayPeriod only if the next element's name is the pay period root
 * tag, so the element's presence decides IsSessionLinked.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework.Xml;
using FENSALIX.Framework;
namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1920Response : XmlVersionConvertableBase
    {
        public MT1920Response()
        {
        }

        /// <summary>
        /// Neither value is checked, so passing null for the pay period yields a response whose
        /// IsSessionLinked is false.
        /// </summary>
        public MT1920Response(TimecardChangeResultCode timecardChangeResultCode, PayPeriod payPeriod)
        {
            TimecardChangeResultCode = timecardChangeResultCode;
            PayPeriod = payPeriod;
        }

        private PayPeriod _payPeriod;
        private TimecardChangeResultCode _timecardChangeResultCode;

        /// <summary>
        /// TimecardChangeResult
        /// </summary>
        public TimecardChangeResultCode TimecardChangeResultCode
        {
            get { return _timecardChangeResultCode; }
            private set
            {
                _timecardChangeResultCode = value;
            }
        }

        /// <summary>
        /// Derived rather than stored or serialized: it is true exactly when a pay period is held,
        /// for example after reading a response that contained the pay period element.
        /// </summary>
        public Boolean IsSessionLinked
        {
            get { return _payPeriod != null; }
        }

        public PayPeriod PayPeriod
        {
            get { return _payPeriod; }
            private set { _payPeriod = value; }
        }

        #region XmlTag
        private class XmlTag
        {
            public const String Root = "mt1920Response";

            public const String TimecardChangeResultCode = "timecardChangeResultCode";
        }
        #endregion XmlTag

        #region XmlConvertableBase
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads from the Xml Reader
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            TimecardChangeResultCode = XmlUtility.ReadRequiredElementAsEnumName<TimecardChangeResultCode>(xmlReader, XmlTag.TimecardChangeResultCode);

            // When the element is absent, PayPeriod stays null, which is the unlinked case.
            if (xmlReader.Name == PayPeriod.RootXmlTag)
            {
                PayPeriod = new PayPeriod();
                PayPeriod.ReadFullXml(xmlReader);
            }
        }

        /// <summary>
        /// Writes to the Xml writer
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TimecardChangeResultCode, TimecardChangeResultCode);
            if (PayPeriod != null)
            {
                PayPeriod.WriteFullXml(xmlWriter, versionNumber);
            }
        }
        #endregion XmlConvertableBase
    }
}
