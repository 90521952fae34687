/*
 * Fulfils the appointment repository contract for Tracs: it keeps the connection string it is
 * given, and any request for the latest appointments throws.
 */
using ELVIREN.MeldaZa.Core.Contract.Data;
using System;
using System.Data;

namespace ELVIREN.MeldaZa.Data
{
    public class TracsAppointmentRepository : IAppointmentRepository 
    {
        private readonly string connectionString;

        public TracsAppointmentRepository(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public DataTable GetLatestAppointments()
        {
            // Callers get a NotImplementedException here, not an empty DataTable, so they must
            // catch it.
            throw new NotImplementedException("Appointment notification is not supported on Tracs");
        }
    }
}
