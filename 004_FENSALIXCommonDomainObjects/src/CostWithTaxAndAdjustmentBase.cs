using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{    
    /// <summary>
    /// Provides common properties used for calculating cost with tax.  This
    /// component only handles calculating the cost and tax.
    /// 
    /// THESE ARE THE CHARGE PROPERTIES RESTRICTED TO ONLY PRICING!  
    ///  CHARGES ARE NOT ALLOWED "MANUAL" PRICING - NOT ALLOWED TO HAVE
    /// ADJUSTMENTS.
    /// </summary>
    public abstract class CostWithTaxAndAdjustmentBase : CostWithTaxBase
    {
        #region Constant(s)
        
        private const string tagDiscountRate = "discount_rate";
        private const string tagDiscountAmount = "discount_amount";
        private const string tagMarkupRate = "markup_rate";
        private const string tagMarkupAmount = "markup_amount";
        
        #endregion
        #region Private Fields

        private decimal _discountRate;
        private decimal _discountAmount;
        private decimal _markupRate;
        private decimal _markupAmount ;
        #endregion
        #region Public Properties
        
        /// <summary>
        /// Represents the discount rate for this charge line.
        /// </summary>
        public decimal DiscountRate
        {
            get
            {
                return _discountRate;
            }
            set
            {
                _discountRate = value;
            }
        }

        /// <summary>
        /// Represents the monetary amount of a discount.
        /// </summary>
        public decimal DiscountAmount
        {
            get
            {
                return _discountAmount;
            }
            set
            {
                _discountAmount = value;
            }
        }
        
        /// <summary>
        /// Represents the markup rate for this charge line.
        /// </summary>
        public decimal MarkupRate
        {
            get
            {
                return _markupRate;
            }
            set
            {
                _markupRate = value;
            }
        }

        /// <summary>
        /// Represents the monetary amount of a markup.
        /// </summary>
        public decimal MarkupAmount
        {
            get
            {
                return _markupAmount;
            }
            set
            {
                _markupAmount = value;
            }
        }
        #endregion
        #region Operation(s)

        /// <summary>
        /// All four elements are required, and the order discount rate, discount amount, markup
        /// rate, markup amount must match writeAdjustmentXml.
        /// </summary>
        protected void readAdjustmentXml(XmlReader xmlReader)
        {
            _discountRate = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, tagDiscountRate);
            _discountAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, tagDiscountAmount);
            _markupRate = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, tagMarkupRate);
            _markupAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, tagMarkupAmount);
        }

        /// <summary>
        /// Always writes all four values, zeros included, to match the required reads.
        /// </summary>
        protected void writeAdjustmentXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, tagDiscountRate, _discountRate);
            XmlUtility.WriteRequiredElement(xmlWriter, tagDiscountAmount, _discountAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, tagMarkupRate, _markupRate);
            XmlUtility.WriteRequiredElement(xmlWriter, tagMarkupAmount, _markupAmount);
        }
        #endregion
    }
}
