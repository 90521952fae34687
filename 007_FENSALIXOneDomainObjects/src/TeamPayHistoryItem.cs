/*
 * Holds one pay period of team pay history: its start and end dates and the amount paid. Values
 * come from the three-argument constructor or from ReadXml on a parameterless instance, as the
 * setters are private. WriteXml and ReadXml process the three fields as required elements in the
 * same order. CompareTo orders items by start date only.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class TeamPayHistoryItem : XmlConvertableBase, IComparable<TeamPayHistoryItem>
    {
        public TeamPayHistoryItem() { }

        public TeamPayHistoryItem(DateTime payPeriodStartDate, DateTime payPeriodEndDate, decimal payAmount)
        {
            this.PayPeriodStartDate = payPeriodStartDate;
            this.PayPeriodEndDate = payPeriodEndDate;
            this.PayAmount = payAmount;
        }

        #region Xml Tag class
        /// <summary>
        /// Used by both ReadXml and WriteXml, so these names define the element names in both
        /// directions.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "teamPayHistoryItem";
            public const string PayPeriodStartDate = "payPeriodStartDate";
            public const string PayPeriodEndDate = "payPeriodEndDate";
            public const string PayAmount = "payAmount";
        }
        #endregion

        #region Public Properties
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

        private decimal _payAmount;
        public decimal PayAmount
        {
            get { return this._payAmount; }
            private set { this._payAmount = value; }
        }
        #endregion

        #region IXmlConvertable Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the three required elements in the same order WriteXml writes them.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            this.PayPeriodStartDate = xmlReader.ReadRequiredElementAsDateTime(XmlTag.PayPeriodStartDate);
            this.PayPeriodEndDate = xmlReader.ReadRequiredElementAsDateTime(XmlTag.PayPeriodEndDate);
            this.PayAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.PayAmount);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.PayPeriodStartDate, this.PayPeriodStartDate);
            xmlWriter.WriteRequiredElement(XmlTag.PayPeriodEndDate, this.PayPeriodEndDate);
            xmlWriter.WriteRequiredElement(XmlTag.PayAmount, this.PayAmount);
        }
        #endregion

        #region IComparable<TeamPayHistoryItem> Members
        /// <summary>
        /// End date and amount are ignored, so items sharing a start date compare as 0. A null
        /// other item returns 1.
        /// </summary>
        public int CompareTo(TeamPayHistoryItem otherItem)
        {
            return (otherItem == null) ? 1 : this.PayPeriodStartDate.CompareTo(otherItem.PayPeriodStartDate);
        }
        #endregion
    }
}
