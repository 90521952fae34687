namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// This class is used to hold the values necessary to represent a phone.
	/// </summary>
	public class EstimatePhone
	{
		/// <summary>
		/// Number and extension are kept as separate, unvalidated strings.
		/// </summary>
		private string _number;
		private string _extension;

        #region Properties

        #region Number

        /// <summary>
        /// Gets/sets Number value. 
        /// </summary>
        public string Number
        {
            get { return _number; }
            set { _number = value; }
        }

        #endregion

        #region Extension

        /// <summary>
        /// Gets/sets Extension value. 
        /// </summary>
        public string Extension
        {
            get { return _extension; }
            set { _extension = value; }
        }

        #endregion

        #endregion
	}
}
