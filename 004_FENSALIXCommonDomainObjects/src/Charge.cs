namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// This class is used to hold the values necessary to represent a Charge.
	/// </summary>
	public class Charge
	{
		/// <summary>
		/// Nullable amounts keep "not supplied" apart from zero. Nothing here works out a total,
		/// and no rule links a rate to its matching amount.
		/// </summary>
		private decimal? _rate;
		private decimal? _discountRate;
		private decimal? _discountAmount;
		private decimal? _markupRate;
		private decimal? _markupAmount;
		private decimal? _adjustmentAmount;
		private decimal? _taxRate;
		/// <summary>
		/// Both flags default to false until they are set.
		/// </summary>
		private bool _isChargeTaxable;
		private bool _isChargeIgnored;

        #region Properties

        #region Rate

        /// <summary>
        /// Gets/sets Rate value. 
        /// </summary>
        public decimal? Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }

        #endregion

        #region DiscountRate

        /// <summary>
        /// Gets/sets DiscountRate value. 
        /// </summary>
        public decimal? DiscountRate
        {
            get { return _discountRate; }
            set { _discountRate = value; }
        }

        #endregion

        #region DiscountAmount

        /// <summary>
        /// Gets/sets DiscountAmount value. 
        /// </summary>
        public decimal? DiscountAmount
        {
            get { return _discountAmount; }
            set { _discountAmount = value; }
        }

        #endregion

        #region MarkupRate

        /// <summary>
        /// Gets/sets MarkupRate value. 
        /// </summary>
        public decimal? MarkupRate
        {
            get { return _markupRate; }
            set { _markupRate = value; }
        }

        #endregion

        #region MarkupAmount

        /// <summary>
        /// Gets/sets MarkupAmount value. 
        /// </summary>
        public decimal? MarkupAmount
        {
            get { return _markupAmount; }
            set { _markupAmount = value; }
        }

        #endregion

        #region AdjustmentAmount

        /// <summary>
        /// Gets/sets AdjustmentAmount value. 
        /// </summary>
        public decimal? AdjustmentAmount
        {
            get { return _adjustmentAmount; }
            set { _adjustmentAmount = value; }
        }

        #endregion

        #region TaxRate

        /// <summary>
        /// Gets/sets TaxRate value. 
        /// </summary>
        public decimal? TaxRate
        {
            get { return _taxRate; }
            set { _taxRate = value; }
        }

        #endregion

        #region IsChargeTaxable

        /// <summary>
        /// Gets/sets IsChargeTaxable value. 
        /// </summary>
        public bool IsChargeTaxable
        {
            get { return _isChargeTaxable; }
            set { _isChargeTaxable = value; }
        }

        #endregion

        #region IsChargeIgnored

        /// <summary>
        /// Gets/sets IsChargeIgnored value. 
        /// </summary>
        public bool IsChargeIgnored
        {
            get { return _isChargeIgnored; }
            set { _isChargeIgnored = value; }
        }

        #endregion

        #endregion
	}
}
