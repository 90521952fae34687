namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// This class is used to hold the values necessary to represent a Contact.
	/// </summary>
	public class EstimateContact
	{
        private string _firstName;
        private string _lastName;
        private string _email;
        /// <summary>
        /// Phone and fax start as empty objects, so reads need no null check unless a caller sets
        /// them to null.
        /// </summary>
        private EstimatePhone _phone = new EstimatePhone();
        private EstimatePhone _fax = new EstimatePhone();
        private string _title;

        #region Properties

        /// <summary>
        /// Gets/sets FirstName value. 
        /// </summary>
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        /// <summary>
        /// Gets/sets LastName value. 
        /// </summary>
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        /// <summary>
        /// Gets/sets Email value. 
        /// </summary>
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        /// <summary>
        /// Gets/sets Phone value. 
        /// </summary>
        public EstimatePhone Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        /// <summary>
        /// Gets/sets Fax value. 
        /// </summary>
        public EstimatePhone Fax
        {
            get { return _fax; }
            set { _fax = value; }
        }

        /// <summary>
        /// Gets/sets Title value. 
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        #endregion

        /// <summary>
        /// converts the name to "First Last" format
        /// </summary>
        public string ToShortName()
        {
            // This is not trimmed: a missing first name gives a leading space, and both missing
            // gives " ". EstimatePerson.ToShortName trims instead.
            return _firstName + " " + _lastName;
        }
	}
}
