/*
 * Detects newly added appointments by polling a repository and comparing each result with the rows
 * kept from the previous poll. The first call only records a baseline and returns nothing. Later
 * calls return the rows missing from the kept set, then replace that set with the current rows.
 * Subclasses supply the alert text and the notification flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ELVIREN.MeldaZa.Core.Contract.Data;
using ELVIREN.MeldaZa.Application.ShopManagement.ValueObjects;

namespace ELVIREN.MeldaZa.Services.Appointment
{
    public class AppointmentServiceBase
    {
        private bool initialized;
        /// <summary>
        /// Rows are matched by a ColumnBasedDataRowComparer built from these three column names, so
        /// membership depends on that comparer rather than on row identity.
        /// </summary>
        private readonly HashSet<DataRow> lastData = new HashSet<DataRow>(
            new ColumnBasedDataRowComparer("ESTIMATE_NUMBER", "CUSTOMER_NUMBER", "BEGIN_TIME"));

        public virtual bool IsNotificationSupported => false;

        public ICollection<DataRow> GetNewAppointments(IAppointmentRepository appointmentRepository)
        {
            var table = appointmentRepository.GetLatestAppointments();

            if (!initialized)
            {
                initialized = true;
                AddToLastData(table, lastData);
                return Array.Empty<DataRow>();
            }

            if (table.Rows.Count == 0)
            {
                lastData.Clear();
                return Array.Empty<DataRow>();
            }

            var items = new List<DataRow>();

            foreach (DataRow item in table.Rows)
            {
                // A row only counts as new when a previous snapshot exists. After an empty poll
                // clears it, the next poll's rows become the baseline and none is reported. For
                // example, A,B then A,B,C returns C, but empty then D returns nothing.
                if (!lastData.Contains(item) && lastData.Count > 0)
                {
                    items.Add(item);
                }
            }

            lastData.Clear();
            foreach (DataRow item in table.Rows)
            {
                lastData.Add(item);
            }

            return items;
        }

        private static void AddToLastData(DataTable table, HashSet<DataRow> lastData)
        {
            lastData.Clear();

            if (table.Rows.Count == 0)
            {
                return;
            }

            foreach (DataRow row in table.Rows)
            {
                lastData.Add(row);
            }
        }

        public virtual string GetAlertMessage(DataRow data) => string.Empty;
    }
}
