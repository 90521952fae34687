/*
 * Lookup contract that turns numeric IDs into display names; IReportParameter.WriteReportXml
 * receives an implementation of it when writing report XML.
 */
namespace FENSALIX.Common.DomainObjects
{
	public interface ITemplateParameterValueProvider
	{
		string GetCompanyName(int companyID);
		string GetAbstractWorkerDisplayName(int abstractWorkerID);
		string GetAccountName(int accountID);
		/// <summary>
		/// The customer lookup returns a ContactName rather than a string.
		/// </summary>
		ContactName GetCustomerName(int customerID);
        string GetRepairFacilityName(int repairFacilityID);
        /// <summary>
        /// Repair facility group and vendor IDs are long, unlike the int IDs in the other lookups.
        /// </summary>
        string GetRepairFacilityGroupName(long repairFacilityGroupID);
		string GetVendorName(long vendorID);
		string GetReferrerName(int referrerID);
		string GetCsiTemplateName(int templateID);
		string GetItemNoteTypeName(int itemNoteTypeID);
	}
}
