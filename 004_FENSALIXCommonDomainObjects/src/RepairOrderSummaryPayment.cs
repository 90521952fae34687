#region Using Directives

using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

#endregion

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents a payment entered against a repair order.
    /// </summary>
    public sealed class RepairOrderSummaryPayment : XmlConvertableBase
    {
        #region Constructors

        public RepairOrderSummaryPayment()
        {
        }

        /// <summary>
        /// Every value is set once here; the setters are private, so a payment does not change
        /// after construction or after ReadXml.
        /// </summary>
        public RepairOrderSummaryPayment(
            string type,
            string source,
            string checkNumber,
            DateTime date,
            decimal payAmount)
            : this()
        {
            this.Type = type;
            this.Source = source;
            this.CheckNumber = checkNumber;
            this.Date = date;
            this.PayAmount = payAmount;
        }

        #endregion Constructors

        #region Presentation Properties

        /// <summary>
        /// Gets the payment type, such as "Cash" or "Credit Card."
        /// </summary>
        /// <value>The type.</value>
        public string Type { get; private set; }

        /// <summary>
        /// Gets the source of the payment, such as "Body" for Body.
        /// </summary>
        /// <value>The source.</value>
        public string Source { get; private set; }

        /// <summary>
        /// Gets the check number (optional.)
        /// </summary>
        /// <value>The check number.</value>
        public string CheckNumber { get; private set; }

        /// <summary>
        /// Gets the date and time of the payment.
        /// </summary>
        /// <value>The date.</value>
        public DateTime Date { get; private set; }

        /// <summary>
        /// Gets the amount [1.23]=$1.23 that was paid.
        /// </summary>
        /// <value>The amount of the payment.</value>
        public decimal PayAmount { get; private set; }

        #endregion Presentation Properties

        #region Xml Methods

        private static class XmlTag
        {
            #region XmlTag Constants
            
            internal const string Root = "repairOrderSummaryPayment";
            internal const string Type = "type";
            internal const string Source = "source";
            internal const string CheckNumber = "checkNumber";
            internal const string Date = "date";
            internal const string PayAmount = "payAmount";

            #endregion XmlTag Constants
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }
        
        /// <summary>
        /// Elements are read in the same order WriteXml writes them; reordering either side without
        /// the other breaks round-tripping.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            this.Type = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Type);
            this.Source = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Source);
            // The check number is optional, so a missing element is accepted here and a null value
            // is skipped on write.
            this.CheckNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CheckNumber);
            this.Date = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.Date);
            this.PayAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.PayAmount);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Type, this.Type);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Source, this.Source);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CheckNumber, this.CheckNumber);
            // Written with XmlDateTimeSerializationMode.Unspecified, so no time-zone offset goes
            // into the XML and the value reads back as the same wall-clock time.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Date, this.Date, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayAmount, this.PayAmount);
        }

        #endregion Xml Methods
    }
}
