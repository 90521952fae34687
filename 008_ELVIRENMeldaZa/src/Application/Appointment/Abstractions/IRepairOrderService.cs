/*
 * Finds new repair orders as DataRow objects and offers asynchronous steps on a single row: an
 * alert message that also takes a clientFacNum, a membership number lookup, and a database update.
 * Two flags report whether notification and database updating are supported.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Application.Appointment.Abstractions
{
    public interface IRepairOrderService
    {
        #region Properties
        bool IsNotificationSupported { get; }
        bool IsUpdateDatabaseSupported { get; }
        #endregion
        #region Methods
        ICollection<DataRow> GetNewRepairOrders();
        Task<string> GetAlertMessage(DataRow data, string clientFacNum);
        Task<string> GetMembershipNumber(DataRow row);
        /// <summary>
        /// memberNumber has the same string type that GetMembershipNumber returns.
        /// </summary>
        Task UpdateDatabase(DataRow row, string memberNumber);
        #endregion
    }
}
