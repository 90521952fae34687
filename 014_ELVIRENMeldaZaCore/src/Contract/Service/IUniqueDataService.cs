using System.Collections.Generic;
using System.Data;

namespace ELVIREN.MeldaZa.Core.Contract.Service
{
    /// <summary>
    /// New repair orders are limited to entry dates one to two days old, so each order is picked up
    /// within a single day-wide window.
    /// </summary>
    public interface IUniqueDataService
    {
        /// <summary>
        /// Queries the local database table RepairOrder for all records where RepairOrder entry date is between one and two days ago.
        /// </summary>
        /// <returns>Collection of Orders</returns>
        ICollection<DataRow> GetNewRepairOrders();

        /// <summary>
        /// Queries Appointments table.
        /// </summary>
        /// <returns>Collection of Appointments</returns>
        ICollection<DataRow> GetNewAppointments();
    }
}
