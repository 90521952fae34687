/*
 * Feeds UniqueDataService a sequence of polled tables through the Rows fake. It checks that each
 * call reports only rows absent from the previous poll, with the first poll setting the baseline
 * and an empty poll resetting it. Each Get call comes after the Next that sets its poll, so the
 * calls must keep this order.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ELVIREN.MeldaZa.Core.Contract.Data;
using ELVIREN.MeldaZa.Services;
using Xunit;

namespace ELVIREN.MeldaZa.Tests
{
    public class DataTableRuleTests
    {
        [Fact]
        public void UniqueDataService_ReportsOnlyRowsNewSinceThePreviousPoll()
        {
            var orders = new Rows("ESTIMATE_NUMBER");
            var appointments = new Rows("ESTIMATE_NUMBER", "CUSTOMER_NUMBER", "BEGIN_TIME");
            var service = new UniqueDataService(orders, appointments);

            orders.Next(new object[] { "1" });
            appointments.Next(new object[] { "1", "C1", "09:00" });
            // The first poll only sets the baseline, so nothing is reported yet.
            Assert.Empty(service.GetNewRepairOrders());
            Assert.Empty(service.GetNewAppointments());

            orders.Next(new object[] { "1" }, new object[] { "2" });
            // A moved appointment counts as new: the begin time is part of its key.
            appointments.Next(new object[] { "1", "C1", "10:00" });
            // Row 1 was in the last poll, so only row 2 is new.
            Assert.Equal(new[] { "2" }, service.GetNewRepairOrders().Select(x => x[0]));
            Assert.Equal(new[] { "10:00" }, service.GetNewAppointments().Select(x => x["BEGIN_TIME"]));

            // After an empty poll the next rows only rebuild the baseline.
            orders.Next();
            Assert.Empty(service.GetNewRepairOrders());
            orders.Next(new object[] { "3" });
            Assert.Empty(service.GetNewRepairOrders());
        }

        /// <summary>
        /// A shop database table whose next poll the test sets.
        /// </summary>
        private class Rows : IRepairOrderRepository, IAppointmentRepository
        {
            private readonly string[] _columns;
            private DataTable _table;

            public Rows(params string[] columns) => _columns = columns;

            /// <summary>
            /// Builds a fresh table on each call, so a table handed out by an earlier poll is left
            /// unchanged. With no rows it is an empty table that still has the columns.
            /// </summary>
            public void Next(params object[][] rows)
            {
                _table = new DataTable();
                foreach (var column in _columns)
                    _table.Columns.Add(column);
                foreach (var row in rows)
                    _table.Rows.Add(row);
            }

            public DataTable GetLatestRepairOrders() => _table;
            public DataTable GetLatestAppointments() => _table;
            public void UpdateMemberInfo(string estimateNumber, string customerNumber, string memberNumber, string expDate) { }
        }
    }
}
