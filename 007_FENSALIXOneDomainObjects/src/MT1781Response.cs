/*
 * Response to an update affecting several paysheets of one pay period. It carries an UpdateResult
 * and the pay period's timestamp, amount and status, and on success only, the repair facility plus
 * a list of PaysheetForPayPeriod entries. Both ReadXml and WriteXml branch on UpdateResult, so the
 * facility and list are written and expected only when the result is Success. The parameterless
 * constructor creates an empty list that ReadXml later fills.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1781Response : XmlVersionConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "mt1781Response";
            public const string UpdateResult = "updateResult";
            public const string PaysheetList = "paysheetList";
            public const string PayPeriodTimestamp = "payPeriodTimestamp";
            public const string PayPeriodAmount = "payPeriodAmount";
            public const string PayPeriodStatus = "payPeriodStatus";
        }

        public MT1781Response()
        {
            // ReadXml hands this list to CollectionXmlConverter to fill rather than assigning a
            // new one, so a deserialized instance relies on it being created here.
            PaysheetPayPeriod = new List<PaysheetForPayPeriod>();
        }

        public UpdateResult UpdateResult { get; private set; }
        public List<PaysheetForPayPeriod> PaysheetPayPeriod { get; private set; }
        public RepairFacility RepairFacility { get; private set; }
        public UInt64 PayPeriodTimestamp { get; private set; }
        public Decimal PayPeriodAmount { get; private set; }
        public PayPeriodStatus? PayPeriodStatus { get; private set; }

        /// <summary>
        /// Failure constructor: a Success value fails the assertion, and only UpdateResult is set,
        /// leaving timestamp and amount at 0 and status null.
        /// </summary>
        public MT1781Response(UpdateResult updateResult)
        {
            Asserter.Assert(updateResult != UpdateResult.Success, "Invalid parameter: Cannot use call this constructor w/ success");
            UpdateResult = updateResult;
        }

        /// <summary>
        /// Success constructor: the list and the facility must be non-null, matching the success
        /// branch of WriteXml, which writes both.
        /// </summary>
        public MT1781Response(List<PaysheetForPayPeriod> paysheetForPayPeriod, RepairFacility repairFacility, UInt64 payPeriodTimestamp, Decimal payPeriodAmount, PayPeriodStatus payPeriodStatus)
        {
            Asserter.AssertIsNotNull("PaysheetForPayPeriod", paysheetForPayPeriod);
            Asserter.AssertIsNotNull("RepairFacility", repairFacility);

            UpdateResult = UpdateResult.Success;
            PaysheetPayPeriod = paysheetForPayPeriod;
            RepairFacility = repairFacility;
            PayPeriodTimestamp = payPeriodTimestamp;
            PayPeriodAmount = payPeriodAmount;
            PayPeriodStatus = payPeriodStatus;
        }

        /// <summary>
        /// Scalar elements are read in the order WriteXml writes them, which differs from the
        /// XmlTag declaration order.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            UpdateResult = XmlUtility.ReadRequiredElementAsEnumName<UpdateResult>(xmlReader, XmlTag.UpdateResult);
            PayPeriodTimestamp = XmlUtility.ReadRequiredElementAsUInt64(xmlReader, XmlTag.PayPeriodTimestamp);
            PayPeriodAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.PayPeriodAmount);
            PayPeriodStatus = XmlUtility.ReadOptionalElementAsEnumName<PayPeriodStatus>(xmlReader, XmlTag.PayPeriodStatus);
            // For example, a result other than Success stops after payPeriodStatus, so the
            // facility and list are neither expected nor read.
            if (UpdateResult == UpdateResult.Success)
            {
                // This element won't exist if this is an error response. Used in RepairFacility lock success
                Asserter.Assert(xmlReader.Name == RepairFacility.XmlRootTag, RepairFacility.XmlRootTag + " tag expected");
                RepairFacility = new RepairFacility();
                RepairFacility.ReadFullXml(xmlReader);
                // The list sits under a paysheetList wrapper element after the facility and is
                // read with the caller's version number.
                CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, PaysheetPayPeriod, XmlTag.PaysheetList);
            }
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UpdateResult, UpdateResult);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodTimestamp, PayPeriodTimestamp);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodAmount, PayPeriodAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PayPeriodStatus, PayPeriodStatus);

            // Mirrors the branch in ReadXml, which reads the facility and list only for Success.
            if (UpdateResult == UpdateResult.Success)
            {
                // This element won't exist if this is an error response
                Asserter.AssertIsNotNull("RepairFacility", RepairFacility);
                RepairFacility.WriteFullXml(xmlWriter, versionNumber);
                CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, PaysheetPayPeriod, XmlTag.PaysheetList);
            }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
    }
}
