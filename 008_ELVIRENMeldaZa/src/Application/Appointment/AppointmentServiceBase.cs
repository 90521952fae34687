/*
 * Reports appointments that appear in the repository's latest rows but were absent from the
 * previous poll. It keeps that poll's rows in a set whose equality comes from a column-based
 * comparer. GetNewAppointments must be called repeatedly on the same instance, because the first
 * call only records a baseline and returns nothing.
 */
using System.Collections.Generic;
using System.Data;
using ELVIREN.MeldaZa.Domain.Contract.Data;
using ELVIREN.MeldaZa.Domain.Models;

namespace ELVIREN.MeldaZa.Application.Appointment
{
    public class AppointmentServiceBase
    {
        private bool initialized;

        /// <summary>
        /// These are the rows from the previous poll. Equality comes from
        /// ColumnBasedDataRowComparer, built on ESTIMATE_NUMBER plus the CUSTOMER_NUMBER and
        /// BEGIN_TIME columns, not from DataRow identity.
        /// </summary>
        readonly HashSet<DataRow> lastData = new HashSet<DataRow>(new ColumnBasedDataRowComparer("ESTIMATE_NUMBER", new string[] { "CUSTOMER_NUMBER", "BEGIN_TIME" }));

        public virtual bool IsNotificationSupported => false;

        public ICollection<DataRow> GetNewAppointments(IAppointmentRepository appointmentRepository)
        {
            var table = appointmentRepository.GetLatestAppointments();
            if (!initialized)
            {
                initialized = true;
                AddToLastData(table, lastData);
                return new DataRow[] { };
            }

            // An empty poll wipes the baseline, so the next non-empty poll reports nothing and
            // only rebuilds it.
            if (table.Rows.Count == 0)
            {
                lastData.Clear();
                return new DataRow[] { };
            }

            var output = new List<DataRow>();
            foreach (DataRow row in table.Rows)
            {
                // Example: with a baseline of A,B, a poll of A,B,C returns C. After an empty poll,
                // a poll of A returns nothing because the baseline count is zero.
                if (!lastData.Contains(row) && lastData.Count > 0)
                {
                    output.Add(row);
                }
            }

            // The baseline becomes exactly this poll's rows, so a row that drops out and later
            // reappears is reported as new again.
            lastData.Clear();
            foreach (DataRow row in table.Rows)
            {
                lastData.Add(row);
            }

            return output;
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
