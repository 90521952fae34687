namespace ELVIREN.MeldaZa.Core.Vast.Models
{
	/// <summary>
	/// Company record; it includes the SMTP login password and security codes as plain strings.
	/// </summary>
	public class VastCompany
	{
		public string CompanyNumber { get; set; }
		public string Name { get; set; }
		public string Address { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string ZipCode { get; set; }
		public string SecurityCode { get; set; }
		public string AreaCode { get; set; }
		public string PhoneNumber { get; set; }
		public string PhoneNumber2 { get; set; }
		public int District { get; set; }
		public int Area { get; set; }
		public bool RunDayEnd { get; set; }
		public string Address2 { get; set; }
		public string StateInspectId { get; set; }
		public string StoreType { get; set; }
		public string CompanyEmailAddress { get; set; }
		public string CompanySmtpServer { get; set; }
		public string SecurityCode2 { get; set; }
		public string SecurityCode3 { get; set; }
		public string TaxNumber { get; set; }
		public string GstNumber { get; set; }
		public string NonSigNumber { get; set; }
		public bool SmtpUsesAuthentication { get; set; }
		public string SmtpLoginName { get; set; }
		public string SmtpLoginPassword { get; set; }
		public string CompanyAlias { get; set; }
		public string XplorSplit { get; set; }
		public string AdministratorEmail { get; set; }
		public string OpenwebsSellerId { get; set; }
		public bool OwShowStockType { get; set; }
		public string RetreaderId { get; set; }
		/// <summary>
		/// PlantId is nullable while District and Area default to 0 when absent.
		/// </summary>
		public int? PlantId { get; set; }
		public string GyVendor { get; set; }
		public string RetreadCompanyId { get; set; }
		public string ContiAccountNumber { get; set; }
		/// <summary>
		/// BigId links this record to the account id that PrepareSelectQuery writes into each row.
		/// </summary>
		public string BigId { get; set; }
	}
}
