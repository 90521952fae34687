namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// This class is used to hold the values necessary to represent a party.
	/// </summary>
    public class EstimateParty : EstimatePerson
    {
        /// <summary>
        /// Name is separate from the inherited first and last names. Contact details are readonly
        /// objects that are filled in place.
        /// </summary>
        private string _name;
        private readonly EstimateAddress _address = new EstimateAddress();
        private readonly EstimatePhone _phone1 = new EstimatePhone();
        private readonly EstimatePhone _phone2 = new EstimatePhone();
        private readonly EstimatePhone _fax = new EstimatePhone();

        #region Properties

        #region Address

        /// <summary>
        /// Gets Address. 
        /// </summary>
        public EstimateAddress Address { get { return _address; } }

        #endregion

        #region Phone1

        /// <summary>
        /// Gets Phone1. 
        /// </summary>
        public EstimatePhone Phone1 { get { return _phone1; } }

        #endregion

        #region Phone2

        /// <summary>
        /// Gets Phone2. 
        /// </summary>
        public EstimatePhone Phone2 { get { return _phone2; } }

        #endregion

        #region Fax

        /// <summary>
        /// Gets Fax. 
        /// </summary>
        public EstimatePhone Fax { get { return _fax; } }

        #endregion

        #region Name

        /// <summary>
        /// Gets/sets Name value. 
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        #endregion

        #endregion
    }
}
