/*
 * Finds new appointments by polling a repository and comparing each batch with the batch from the
 * previous poll. The first call only records a baseline. Each later call returns the rows that
 * were absent from the previous batch, then replaces the baseline with the current batch.
 * Subclasses override IsNotificationSupported and GetAlertMessage to turn the returned rows into
 * messages.
 */
using ELVIREN.MeldaZa.Application.Appointment.Abstractions;
using ELVIREN.MeldaZa.Application.ShopManagement.ValueObjects;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ELVIREN.MeldaZa.Infrastructure.Appointment.Services
{
    /// <summary>
    /// Checks for new appointments and sends a GetAlertMessage from its IAppointments
    /// Usage: run GetNewAppointments on a timer
    /// </summary>
    public class AppointmentServiceBase
    {
        /// <summary>
        /// Set membership is decided by ColumnBasedDataRowComparer, built from these column names,
        /// and not by DataRow reference equality. This matters because each poll produces new
        /// DataRow objects.
        /// </summary>
        private readonly HashSet<DataRow> lastData = new HashSet<DataRow>(new ColumnBasedDataRowComparer("ESTIMATE_NUMBER", new[] {"CUSTOMER_NUMBER", "BEGIN_TIME"}));
        /// <summary>
        /// Stays false until the first poll has seeded lastData.
        /// </summary>
        private bool initialized;
        public virtual bool IsNotificationSupported => false;

        public ICollection<DataRow> GetNewAppointments(IAppointmentRepository appointmentRepository)
        {
            var table = appointmentRepository.GetLatestAppointments();
            // Always add all latest estimates on first run
            if (!initialized)
            {
                // On the first poll the whole batch becomes the baseline and nothing is reported,
                // so appointments that already exist at startup raise no alerts.
                initialized = true;
                AddToLastData(table, lastData);
                return new DataRow[0];
            }

            if (table.Rows.Count == 0)
            {
                // An empty batch clears the baseline. The next non-empty batch then reports
                // nothing, because the lastData.Count > 0 check below fails for every row.
                lastData.Clear();
                return new DataRow[0];
            }

            var result = new List<DataRow>();

            foreach (DataRow row in table.Rows)
            {
                // Example: previous batch {A,B}, current batch {C,A}. C is not in lastData, so it
                // is returned; A is skipped.
                if (!lastData.Contains(row) && lastData.Count > 0)
                {
                    result.Add(row);
                }
            }

            // The baseline is replaced, not merged. A row that drops out of the top ten and later
            // comes back is reported again.
            lastData.Clear();
            foreach (DataRow row in table.Rows)
            {
                lastData.Add(row);
            }

            return result;
        }

        /// <summary>
        /// Clears the given set and refills it with every row of the table. An empty table leaves
        /// the set empty.
        /// </summary>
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

        /// <summary>
        /// Builds the body of the message to send
        /// </summary>
        /// <returns></returns>
        public virtual string GetAlertMessage(DataRow data)
        {
            // Returns no message by default; subclasses that support notifications override this.
            return string.Empty;
        }
    }
}
