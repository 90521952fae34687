/*
 * Reads the latest repair orders as a DataTable and writes member details back against an estimate
 * number.
 */
using System.Data;

namespace ELVIREN.MeldaZa.Application.Membership.Repositories
{
    public interface IRepairOrderRepository
    {
        #region Methods
        DataTable GetLatestRepairOrders();
        /// <summary>
        /// The member number and expiration date are both passed as strings, with no date type
        /// enforced.
        /// </summary>
        void UpdateMemberInfo(string estimateNumber, string customerNumber, string memberNumber, string expDate);
        #endregion
    }
}
