/*
 * Carries the outcome of a paysheet change in one of two shapes. A success has the Success code
 * plus the pay period's updated timestamp and total amount. A failure has a non-success code and
 * both values null. The two parameterised constructors enforce that split, and the parameterless
 * one leaves the code at the enum's default value and both values null so ReadXml can fill the
 * object. ReadXml and WriteXml use the same XmlTag names in the same order: result code, then
 * timestamp, then total.
 */
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class ChangePaysheetResult : XmlConvertableBase
    {
        /// <summary>
        /// ReadXml and WriteXml both use these names, so changing one changes the element name in
        /// both directions, and XML holding the old name would no longer match.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "commitPaysheetResult";
            public const string UpdatedPayPeriodTimestamp = "payPeriodTimestamp";
            public const string UpdatedPayPeriodTotalAmount = "payPeriodTotalAmount";
            public const string PaysheetChangeResultCode = "resultCode";
        }

        private ulong? _updatedPayPeriodTimestamp;
        private decimal? _updatedPayPeriodTotalAmouont;
        private PaysheetChangeResultCode _paysheetChangeResultCode;

        #region Constructors

        public ChangePaysheetResult() { }

        /// <summary>
        /// For negative results.
        /// </summary>
        public ChangePaysheetResult(PaysheetChangeResultCode paysheetChangeResultCode)
        {
            // Only non-Success codes belong here, because this form never supplies the timestamp
            // and total that a success carries.
            Asserter.Assert(paysheetChangeResultCode != PaysheetChangeResultCode.Success, "Successful results must use another constructor.");

            // A negative result holds neither value, so both stay null here.
            this.UpdatedPayPeriodTimestamp = null;
            this.UpdatedPayPeriodTotalAmount = null;
            this.PaysheetChangeResultCode = paysheetChangeResultCode;
        }

        /// <summary>
        /// For positive results
        /// </summary>
        public ChangePaysheetResult(ulong updatedPayPeriodTimestamp, decimal updatedPayPeriodTotalAmount)
        {
            // A successful result always pairs the Success code with both values present.
            this.PaysheetChangeResultCode = PaysheetChangeResultCode.Success;
            this.UpdatedPayPeriodTimestamp = updatedPayPeriodTimestamp;
            this.UpdatedPayPeriodTotalAmount = updatedPayPeriodTotalAmount;
        }

        #endregion

        #region Properties

        public PaysheetChangeResultCode PaysheetChangeResultCode
        {
            get { return this._paysheetChangeResultCode; }
            set { this._paysheetChangeResultCode = value; }
        }

        public ulong? UpdatedPayPeriodTimestamp
        {
            get { return this._updatedPayPeriodTimestamp; }
            set { this._updatedPayPeriodTimestamp = value; }
        }

        public decimal? UpdatedPayPeriodTotalAmount
        {
            get { return this._updatedPayPeriodTotalAmouont; }
            set { this._updatedPayPeriodTotalAmouont = value; }
        }

        #endregion

        #region IXmlConvertable Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // The result code is required and both values are optional, which matches the negative
            // form where they are null.
            this.PaysheetChangeResultCode = xmlReader.ReadRequiredElementAsEnumName<PaysheetChangeResultCode>(XmlTag.PaysheetChangeResultCode);
            this.UpdatedPayPeriodTimestamp = xmlReader.ReadOptionalElementAsUInt64(XmlTag.UpdatedPayPeriodTimestamp);
            this.UpdatedPayPeriodTotalAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.UpdatedPayPeriodTotalAmount);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Written in the same order ReadXml reads: result code first, then the two optional
            // values.
            xmlWriter.WriteRequiredElement(XmlTag.PaysheetChangeResultCode, this._paysheetChangeResultCode);
            xmlWriter.WriteOptionalElement(XmlTag.UpdatedPayPeriodTimestamp, this.UpdatedPayPeriodTimestamp);
            xmlWriter.WriteOptionalElement(XmlTag.UpdatedPayPeriodTotalAmount, this.UpdatedPayPeriodTotalAmount);
        }

        #endregion
    }
}
