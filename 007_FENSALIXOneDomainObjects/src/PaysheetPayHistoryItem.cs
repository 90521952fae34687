/*
 * Holds one pay period of a paysheet's pay history: the period's start and end dates plus bonus,
 * guarantee, advance and total amounts. Values are set once, either through the full constructor
 * or by ReadXml on an instance made with the parameterless constructor, since every setter is
 * private. WriteXml and ReadXml handle all six fields as required elements in the same order.
 * CompareTo orders items by period start date, so a list of them can be sorted chronologically.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class PaysheetPayHistoryItem : XmlConvertableBase, IComparable<PaysheetPayHistoryItem>
    {
        public PaysheetPayHistoryItem() { }

        /// <summary>
        /// TotalPayAmount is stored as given, and nothing here checks it against the bonus,
        /// guarantee and advance amounts.
        /// </summary>
        public PaysheetPayHistoryItem(
            DateTime payPeriodStartDate,
            DateTime payPeriodEndDate,
            decimal bonusAmount,
            decimal guaranteeAmount,
            decimal advanceAmount,
            decimal totalPayAmount
            )
        {
            this.PayPeriodStartDate = payPeriodStartDate;
            this.PayPeriodEndDate = payPeriodEndDate;
            this.BonusAmount = bonusAmount;
            this.GuaranteeAmount = guaranteeAmount;
            this.AdvanceAmount = advanceAmount;
            this.TotalPayAmount = totalPayAmount;
        }

        #region Xml Tag class
        /// <summary>
        /// Element names used by both ReadXml and WriteXml, so a change here alters the XML in both
        /// directions, and XML holding the old name no longer matches.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "paysheetPayHistoryItem";
            public const string PayPeriodStartDate = "payPeriodStartDate";
            public const string PayPeriodEndDate = "payPeriodEndDate";
            public const string BonusAmount = "bonusAmount";
            public const string GuaranteeAmount = "guaranteeAmount";
            public const string AdvanceAmount = "advanceAmount";
            public const string TotalPayAmount = "totalPayAmount";
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Private setters mean outside code can only read these values once the constructor or
        /// ReadXml has set them.
        /// </summary>
        private DateTime _payPeriodStartDate;
        public DateTime PayPeriodStartDate
        {
            get { return this._payPeriodStartDate; }
            private set { this._payPeriodStartDate = value; }
        }

        private DateTime _payPeriodEndDate;
        public DateTime PayPeriodEndDate
        {
            get { return this._payPeriodEndDate; }
            private set { this._payPeriodEndDate = value; }
        }

        private decimal _bonusAmount;
        public decimal BonusAmount
        {
            get { return this._bonusAmount; }
            private set { this._bonusAmount = value; }
        }

        private decimal _guaranteeAmount;
        public decimal GuaranteeAmount
        {
            get { return this._guaranteeAmount; }
            private set { this._guaranteeAmount = value; }
        }

        private decimal _advanceAmount;
        public decimal AdvanceAmount
        {
            get { return this._advanceAmount; }
            private set { this._advanceAmount = value; }
        }

        private decimal _totalPayAmount;
        public decimal TotalPayAmount
        {
            get { return this._totalPayAmount; }
            private set { this._totalPayAmount = value; }
        }
        #endregion

        #region IXmlConvertable Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Every field is read as a required element, in the same order WriteXml writes them.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            this.PayPeriodStartDate = xmlReader.ReadRequiredElementAsDateTime(XmlTag.PayPeriodStartDate);
            this.PayPeriodEndDate = xmlReader.ReadRequiredElementAsDateTime(XmlTag.PayPeriodEndDate);
            this.BonusAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.BonusAmount);
            this.GuaranteeAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.GuaranteeAmount);
            this.AdvanceAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.AdvanceAmount);
            this.TotalPayAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.TotalPayAmount);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.PayPeriodStartDate, this.PayPeriodStartDate);
            xmlWriter.WriteRequiredElement(XmlTag.PayPeriodEndDate, this.PayPeriodEndDate);
            xmlWriter.WriteRequiredElement(XmlTag.BonusAmount, this.BonusAmount);
            xmlWriter.WriteRequiredElement(XmlTag.GuaranteeAmount, this.GuaranteeAmount);
            xmlWriter.WriteRequiredElement(XmlTag.AdvanceAmount, this.AdvanceAmount);
            xmlWriter.WriteRequiredElement(XmlTag.TotalPayAmount, this.TotalPayAmount);
        }
        #endregion

        #region IComparable<PaysheetPayHistoryItem> Members
        /// <summary>
        /// Only the start date is compared, so two items with the same start compare as 0 whatever
        /// their end dates or amounts, and List.Sort may then leave them in either order. A null
        /// other item returns 1, placing this item after null. For example, an item starting on the
        /// 1st of a month compared with one starting on the 15th of that month returns a negative
        /// value.
        /// </summary>
        public int CompareTo(PaysheetPayHistoryItem otherItem)
        {
            return (otherItem == null) ? 1 : this.PayPeriodStartDate.CompareTo(otherItem.PayPeriodStartDate);
        }
        #endregion
    }
}
