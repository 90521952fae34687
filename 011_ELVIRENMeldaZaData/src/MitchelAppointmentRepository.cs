/*
 * Fulfils the appointment repository contract for Mitchel: it keeps the connection string it is
 * given, and any request for the latest appointments throws.
 */
using ELVIREN.MeldaZa.Core.Contract.Data;
using System;
using System.Data;

namespace ELVIREN.MeldaZa.Data
{
    public class MitchelAppointmentRepository : IAppointmentRepository 
    {
        private readonly string connectionString;

        public MitchelAppointmentRepository(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public DataTable GetLatestAppointments()
        {
            // Callers get a NotImplementedException here, not an empty DataTable, so they must
            // catch it.
            throw new NotImplementedException("Appointment notification is not supported on Mitchel");
        }
    }
}
