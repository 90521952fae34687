/*
 * Produces new-appointment alerts for one repository. New rows come from the base class's snapshot
 * comparison against the injected repository, and each row is rendered into a fixed multi-line
 * message. Notification support is switched on for this service.
 */
using System.Collections.Generic;
using System.Data;
using ELVIREN.MeldaZa.Core.Contract.Data;
using ELVIREN.MeldaZa.Core.Contract.Service;

namespace ELVIREN.MeldaZa.Services.Appointment
{
    public class VastAppointmentService : AppointmentServiceBase, IAppointmentService
    {
        private readonly IAppointmentRepository appointmentRepository;

        /// <summary>
        /// Placeholders in order are customer name, comma-joined phones, vehicle, begin time and
        /// comments, on lines separated by CRLF.
        /// </summary>
        private const string NewAppointmentAlertTemplate = "A new appointment was just made\r\n" +
            "Customer: {0}\r\n" +
            "Phone: {1}\r\n" +
            "Vehicle: {2}\r\n" +
            "Appointment: {3}\r\n" +
            "Comments: {4}";

        public VastAppointmentService(IAppointmentRepository appointmentRepository)
        {
            this.appointmentRepository = appointmentRepository;
        }

        public override bool IsNotificationSupported => true;

        public override string GetAlertMessage(DataRow data)
        {
            // Each column is rendered by its ToString, so a DBNull field becomes empty and leaves
            // stray spaces. For example, a missing FIRST_NAME gives a name starting with a space.
            var name = $"{ data["FIRST_NAME"] } { data["LAST_NAME"] }";
            var phones = string.Join(", ", GetPhones(data));
            var vehicle = $"{ data["CAR_YEAR"] } { data["MAKE"] } { data["MODEL"] }";
            var appointment = data["BEGIN_TIME"].ToString();
            var comments = data["COMMENTS"].ToString();

            return string.Format(NewAppointmentAlertTemplate, name, phones, vehicle, appointment, comments);
        }

        /// <summary>
        /// Yields the DAY, NIGHT and OTHER numbers in that order, each only when its AREA_CODE,
        /// THREE and FOUR parts are all non-empty, formatted like (555) 123-4567. When none
        /// qualifies, the joined phone line is empty.
        /// </summary>
        private static IEnumerable<string> GetPhones(DataRow data)
        {
            var areaCode = data["DAY_AREA_CODE"].ToString();
            var three = data["DAY_THREE"].ToString();
            var four = data["DAY_FOUR"].ToString();

            if (!string.IsNullOrEmpty(areaCode) && !string.IsNullOrEmpty(three) && !string.IsNullOrEmpty(four))
            {
                yield return "(" + areaCode + ") " + three + "-" + four;
            }

            areaCode = data["NIGHT_AREA_CODE"].ToString();
            three = data["NIGHT_THREE"].ToString();
            four = data["NIGHT_FOUR"].ToString();
            if (!string.IsNullOrEmpty(areaCode) && !string.IsNullOrEmpty(three) && !string.IsNullOrEmpty(four))
            {
                yield return "(" + areaCode + ") " + three + "-" + four;
            }

            areaCode = data["OTHER_AREA_CODE"].ToString();
            three = data["OTHER_THREE"].ToString();
            four = data["OTHER_FOUR"].ToString();
            if (!string.IsNullOrEmpty(areaCode) && !string.IsNullOrEmpty(three) && !string.IsNullOrEmpty(four))
            {
                yield return "(" + areaCode + ") " + three + "-" + four;
            }
        }

        /// <summary>
        /// Interface entry point that binds the shared comparison logic to this service's
        /// repository.
        /// </summary>
        public ICollection<DataRow> GetNewAppointments() => GetNewAppointments(appointmentRepository);
    }
}
