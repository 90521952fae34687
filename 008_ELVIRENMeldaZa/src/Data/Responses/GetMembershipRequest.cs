namespace ELVIREN.MeldaZa.Data.Responses
{
    public class GetMembershipRequest
    {
        #region Properties
        public string MemberFirstname { get; set; }
        public string MemberLastname { get; set; }
        public string EmailAddress { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string Phone3 { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string ST { get; set; }
        public string Cust_Zip { get; set; }
        #endregion
        #region Methods
        /// <summary>
        /// Copies every field one by one; a field added to this class must be added here too, or it
        /// drops out of the response.
        /// </summary>
        public void Map(GetMembershipRequest source)
        {
            MemberFirstname = source.MemberFirstname;
            MemberLastname = source.MemberLastname;
            EmailAddress = source.EmailAddress;
            Phone1 = source.Phone1;
            Phone2 = source.Phone2;
            Phone3 = source.Phone3;
            Address1 = source.Address1;
            Address2 = source.Address2;
            City = source.City;
            ST = source.ST;
            Cust_Zip = source.Cust_Zip;
        }
        #endregion
    }

    /// <summary>
    /// Response adds only the found number to a copy of the request that produced it.
    /// </summary>
    public class GetMembershipResponse : GetMembershipRequest
    {
        public string MembershipNumber { get; set; }

        /// <summary>
        /// The member argument must not be null, since Map reads its fields.
        /// </summary>
        public GetMembershipResponse(GetMembershipRequest member, string membership)
        {
            Map(member);
            MembershipNumber = membership;
        }
    }
}
