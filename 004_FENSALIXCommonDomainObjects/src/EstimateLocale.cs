namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// This class is used to hold the values necessary to represent a Locale.
	/// Current usage requires values to be mapped from an xml document to models.
	/// </summary>
	public class EstimateLocale
	{
		private string _identifier;
		private string _name;
        /// <summary>
        /// The address and phone objects are readonly and created here. Callers fill them in place
        /// and cannot replace them, so they are never null.
        /// </summary>
        private readonly EstimateAddress _address = new EstimateAddress();
        private readonly EstimatePhone _phone1 = new EstimatePhone();
        private readonly EstimatePhone _phone2 = new EstimatePhone();
        private readonly EstimatePhone _fax = new EstimatePhone();
        /// <summary>
        /// Contact is a public readonly field rather than a property. The object can be changed,
        /// but the reference cannot.
        /// </summary>
        public readonly EstimateContact Contact = new EstimateContact();

		#region Properties

		#region Identifier

		/// <summary>
		/// Gets/sets Identifier value. 
		/// </summary>
		public string Identifier
		{
			get { return _identifier; }
			set { _identifier = value; }
		}
		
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
        
        #endregion
	}
}
