using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{    
    /// <summary>
    /// Provides common properties used for calculating cost with tax.  This
    /// component only handles calculating the cost and tax.  These values
    /// are dependent on owner to set.
    /// </summary>
    public abstract class CostWithTaxBase : CostBase
    {
        #region Constant(s)
        
        private const string tagIsTaxable = "is_taxable";
        private const string tagTaxRate = "tax_rate";
        private const string tagTaxAmount = "tax_amount";
        private const string tagTaxableAmount = "taxable_amount";
        private const string tagNonTaxableAmount = "nontaxable_amount";
        #endregion
        #region Private Fields

        private bool _isTaxable;
        private decimal _taxRate;
        private decimal _taxAmount;
        private decimal _taxableAmount;
        private decimal _nonTaxableAmount;
        #endregion
        #region Public Properties

        public bool IsTaxable 
        {
            get
            {
                return _isTaxable;
            }
            set
            {
                _isTaxable = value;
            }
        }
        
        /// <summary>
        /// Represents the tax rate for this charge line.
        /// </summary>
        public decimal TaxRate
        {
            get
            {
                return _taxRate;
            }
            set
            {
                _taxRate = value;
            }
        }

        /// <summary>
        /// Represents the monetary amount of tax for this charge
        /// </summary>
        public decimal TaxAmount
        {
            get
            {
                return _taxAmount;
            }
            set
            {
                _taxAmount = value;
            }
        }

        /// <summary>
        /// Represents the total taxable cost of the labor charge 
        /// (without tax).
        /// </summary>
        public decimal TaxableAmount
        {
            get
            {
                return _taxableAmount;
            }
            set
            {
                _taxableAmount = value;
            }
        }

        /// <summary>
        /// Represents the total non-taxable cost of the labor charge 
        /// (without tax).
        /// </summary>
        public decimal NonTaxableAmount
        {
            get
            {
                return _nonTaxableAmount;
            }
            set
            {
                _nonTaxableAmount = value;
            }
        }
        #endregion
        #region Operation(s)

        /// <summary>
        /// All five tax elements are required and are read in the same order writeTaxXml writes
        /// them.
        /// </summary>
        protected void readTaxXml(XmlReader xmlReader)
        {
            _isTaxable = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagIsTaxable);
            _taxRate = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, tagTaxRate);
            _taxAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, tagTaxAmount);
            _taxableAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, tagTaxableAmount);
            _nonTaxableAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, tagNonTaxableAmount);
        }

        /// <summary>
        /// Writes every tax value, even zeros, so that readTaxXml always finds each element.
        /// </summary>
        protected void writeTaxXml(XmlWriter xmlWriter)
        {
            // Order here must match readTaxXml element by element.
            XmlUtility.WriteRequiredElement(xmlWriter, tagIsTaxable, _isTaxable);
            XmlUtility.WriteRequiredElement(xmlWriter, tagTaxRate, _taxRate);
            XmlUtility.WriteRequiredElement(xmlWriter, tagTaxAmount, _taxAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, tagTaxableAmount, _taxableAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, tagNonTaxableAmount, _nonTaxableAmount);
        }
        #endregion
    }
}
