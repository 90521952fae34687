using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{    
    /// <summary>
    /// Provides common properties used for calculating cost.  This
    /// component only handles calculating the cost.  These values
    /// are dependent on owner to set.
    /// </summary>
    public abstract class CostBase
    {
        #region Constant(s)
        
        private const string tagTotalAmount = "total_amount";
        
        #endregion
        #region Private Fields

        private decimal _totalAmount;
        #endregion
        #region Public Properties

        /// <summary>
        /// Represents the total cost of the labor charge (without tax).
        /// </summary>
        public decimal TotalAmount
        {
            get
            {
                return _totalAmount;            
            }
            set
            {
                _totalAmount = value;
            }
        }
        #endregion
        #region Operation(s)

        /// <summary>
        /// The total is required, so a document without total_amount cannot be read.
        /// </summary>
        protected void readCostXml(XmlReader xmlReader)
        {
            _totalAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, tagTotalAmount);
        }

        /// <summary>
        /// Always writes the total, including zero.
        /// </summary>
        protected void writeCostXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, tagTotalAmount, _totalAmount);
        }
        #endregion
    }
}
