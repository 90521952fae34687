/*
 * Response to a paysheet update that reports an UpdateResult together with the pay period's
 * timestamp, amount and status, the worker's wage pay type, the repair facility and the resulting
 * paysheet. One constructor builds the deleted case, with every optional part null and the
 * timestamp and amount zero, and the other builds the success case from supplied values. WriteXml
 * writes the scalars first, then the repair facility and the paysheet only when they are non-null.
 * ReadXml reads the same sequence, taking each trailing object only if the reader's current
 * element name matches its root tag.
 */
using System;
using System.Xml;

using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1780Response : XmlVersionConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "mt1780Response";
            public const string UpdateResult = "updateResult";
            public const string WorkerWagePaytype = "workerWagePayType";
            public const string PayPeriodTimestamp = "payPeriodTimestamp";
            public const string PayPeriodAmount = "payPeriodAmount";
            public const string PayPeriodStatus = "payPeriodStatus";
        }

        public UpdateResult UpdateResult { get; private set; }
        public WagePayType? WorkerWagePayType { get; private set; }
        public PaysheetBase Paysheet { get; private set; }
        public RepairFacility RepairFacility { get; private set; }
		public UInt64 PayPeriodTimestamp {get; private set;}
		public Decimal PayPeriodAmount {get; private set;}
        public PayPeriodStatus? PayPeriodStatus { get; private set; }

        public MT1780Response()
        {
        }

        /// <summary>
        /// Only valid with false, since passing true fails the assertion. The result is Deleted,
        /// and because Paysheet and RepairFacility are null, WriteXml emits only the scalar
        /// elements, with 0 for the timestamp and the amount.
        /// </summary>
        public MT1780Response(bool paysheetExists)
        {
            Asserter.Assert(!paysheetExists, "This constructor should only be used when a paysheet has been deleted.");

            UpdateResult = UpdateResult.Deleted;
            PayPeriodStatus = null;
            WorkerWagePayType = null;
            Paysheet = null;
            RepairFacility = null;
            PayPeriodTimestamp = 0;
            PayPeriodAmount = 0;
        }

        /// <summary>
        /// The status parameter is not nullable, so a success response always carries a
        /// payPeriodStatus value. The wage pay type is nullable, and WriteXml skips the repair
        /// facility and paysheet when they are null.
        /// </summary>
        public MT1780Response(WagePayType? workerWagePayType, RepairFacility repairFacility, PaysheetBase paysheet, UInt64 payPeriodTimestamp, Decimal payPeriodAmount, PayPeriodStatus payPeriodStatus)
        {
            UpdateResult = UpdateResult.Success;
            WorkerWagePayType = workerWagePayType;
            Paysheet = paysheet;
            RepairFacility = repairFacility;
            PayPeriodTimestamp = payPeriodTimestamp;
            PayPeriodAmount = payPeriodAmount;
            PayPeriodStatus = payPeriodStatus;
        }

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads from the Xml Reader
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            // Reads must follow the write order in WriteXml: update result, wage pay type,
            // timestamp, amount, status, then the optional facility and paysheet.
            UpdateResult = XmlUtility.ReadRequiredElementAsEnumName<UpdateResult>(xmlReader, XmlTag.UpdateResult);
            WorkerWagePayType = XmlUtility.ReadOptionalElementAsEnumName<WagePayType>(xmlReader, XmlTag.WorkerWagePaytype);
            PayPeriodTimestamp = XmlUtility.ReadRequiredElementAsUInt64(xmlReader, XmlTag.PayPeriodTimestamp);
			PayPeriodAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.PayPeriodAmount);
            PayPeriodStatus = XmlUtility.ReadOptionalElementAsEnumName<PayPeriodStatus>(xmlReader, XmlTag.PayPeriodStatus);

            // repairfacility node may not exist in repairfacility lock scenario
            if (xmlReader.Name == RepairFacility.XmlRootTag)
            {
                RepairFacility = new RepairFacility();
                RepairFacility.ReadFullXml(xmlReader);
            }

            // Checked after the facility because the paysheet, when present, follows it in the
            // written output.
            if (xmlReader.Name == PaysheetBase.XmlRootTag)
            {
                Paysheet = PaysheetFactory.Create(xmlReader.ReadOuterXml());
            }
        }

        /// <summary>
        /// Writes to the Xml writer
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UpdateResult, UpdateResult);
            FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.WorkerWagePaytype, WorkerWagePayType);
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodTimestamp, PayPeriodTimestamp);
			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodAmount, PayPeriodAmount);
            FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PayPeriodStatus, PayPeriodStatus);

            // This element won't exist if this is an lock error response.
            if (RepairFacility != null)
            {
                RepairFacility.WriteFullXml(xmlWriter, versionNumber);
            }

            // This element won't exist if this is an lock error response.
            if (Paysheet != null)
            {
                Paysheet.WriteFullXml(xmlWriter, versionNumber);
            }
        }
    }
}
