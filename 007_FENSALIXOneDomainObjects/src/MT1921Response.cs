/*
 * Response to a timecard change that carries a timecard session ID, a TimecardChangeResultCode
 * and, when set, the pay period. The session ID and result code are required elements, written and
 * read in that order, followed by the pay period only when one is present. IsSessionLinked reports
 * whether a pay period is held, and both pay period calls pass the version number.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework.Xml;
using FENSALIX.Framework;
namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1921Response : XmlVersionConvertableBase
    {
        public MT1921Response()
        {
        }

        /// <summary>
        /// No argument is validated, so a null pay period gives an unlinked response while the
        /// session ID is still written.
        /// </summary>
        public MT1921Response(Int64 timecardSessionID, TimecardChangeResultCode timecardChangeResultCode, PayPeriod payPeriod)
        {
            TimecardSessionID = timecardSessionID;
            TimecardChangeResultCode = timecardChangeResultCode;
            PayPeriod = payPeriod;
        }

        private PayPeriod _payPeriod;
        private TimecardChangeResultCode _timecardChangeResultCode;
        private Int64 _timecardSessionID;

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
        /// True exactly when the pay period is non-null; it is computed from the field and has no
        /// element of its own.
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

        public Int64 TimecardSessionID
        {
            get { return _timecardSessionID; }
            private set { _timecardSessionID = value; }
        }

        #region XmlTag
        private class XmlTag
        {
            public const String Root = "mt1921Response";

            public const String TimecardChangeResultCode = "timecardChangeResultCode";
            public const String TimecardSessionID = "timecardSessionID";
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
            // The session ID comes before the result code here, the reverse of the XmlTag
            // declaration order, and this order has to match WriteXml.
            TimecardSessionID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.TimecardSessionID);
            TimecardChangeResultCode = XmlUtility.ReadRequiredElementAsEnumName<TimecardChangeResultCode>(xmlReader, XmlTag.TimecardChangeResultCode);
            // The pay period is optional: when the next element is not its root tag, PayPeriod
            // stays null and the session reads as unlinked.
            if (xmlReader.Name == PayPeriod.RootXmlTag)
            {
                PayPeriod = new PayPeriod();
                PayPeriod.ReadFullXml(xmlReader, versionNumber);
            }
        }

        /// <summary>
        /// Writes to the Xml writer
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TimecardSessionID, TimecardSessionID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TimecardChangeResultCode, TimecardChangeResultCode);
            if (PayPeriod != null)
            {
                PayPeriod.WriteFullXml(xmlWriter, versionNumber);
            }
        }
        #endregion XmlConvertableBase
    }
}
