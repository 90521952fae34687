/*
 * Connects AppointmentServiceBase's polling to a single repository and turns each new appointment
 * row into a text alert. GetNewAppointments passes the stored repository to the base method.
 * GetAlertMessage reads the name, phone, vehicle, time and comment columns from a returned row and
 * fills a fixed multi-line template.
 */
using ELVIREN.MeldaZa.Application.Appointment.Abstractions;
using System.Collections.Generic;
using System.Data;

namespace ELVIREN.MeldaZa.Infrastructure.Appointment.Services
{
    /// <summary>
    /// Checks for new appointments and sends a GetAlertMessage from its IAppointments
    /// </summary>
    public class VastAppointmentService: AppointmentServiceBase, IAppointmentService
    {
        /// <summary>
        /// Queried on every GetNewAppointments call. Its rows must carry every column that
        /// GetAlertMessage and GetPhones read.
        /// </summary>
        private readonly IAppointmentRepository appointmentRepository;

        /// <summary>
        /// Lines are separated by CRLF. The placeholders are filled in this order: name, phones,
        /// vehicle, appointment time, comments.
        /// </summary>
        private const string NewAppointmentAlertTemplate = "A new appointment was just made\r\nCustomer: {0}\r\nPhone: {1}\r\nVehicle: {2}\r\nAppointment: {3}\r\nComments: {4}";

        public VastAppointmentService(IAppointmentRepository appointmentRepository)
        {
            this.appointmentRepository = appointmentRepository;
        }

        /// <summary>
        /// Tells callers that this service's alerts carry a real message body.
        /// </summary>
        public override bool IsNotificationSupported => true;

        public override string GetAlertMessage(DataRow data)
        {
            // DBNull values format as empty strings, so a row with no first or last name yields a
            // single space here.
            var name = $"{data["FIRST_NAME"]} {data["LAST_NAME"]}";
            // Joins the phones that pass GetPhones' checks with ", ". If none pass, the Phone line
            // is left empty.
            var phone = string.Join(", ", GetPhones(data));
            var vehicle = $"{data["CAR_YEAR"]} {data["MAKE"]} {data["MODEL"]}";
            var appt = $"{data["BEGIN_TIME"]}";
            var comment = $"{data["COMMENTS"]}";
            return string.Format(NewAppointmentAlertTemplate, name, phone, vehicle, appt, comment);
        }

        /// <summary>
        /// Yields the day, night and other numbers in that order. A number is yielded only when its
        /// area, three and four parts are all non-empty as text; DBNull counts as empty. Example:
        /// 555, 123 and 4567 give "(555) 123-4567".
        /// </summary>
        private static IEnumerable<string> GetPhones(DataRow data)
        {
            var area = $"{data["DAY_AREA_CODE"]}";
            var three = $"{data["DAY_THREE"]}";
            var four = $"{data["DAY_FOUR"]}";
            if (!string.IsNullOrEmpty(area) && !string.IsNullOrEmpty(three) && !string.IsNullOrEmpty(four))
                yield return $"({area}) {three}-{four}";
            area = $"{data["NIGHT_AREA_CODE"]}";
            three = $"{data["NIGHT_THREE"]}";
            four = $"{data["NIGHT_FOUR"]}";
            if (!string.IsNullOrEmpty(area) && !string.IsNullOrEmpty(three) && !string.IsNullOrEmpty(four))
                yield return $"({area}) {three}-{four}";
            area = $"{data["OTHER_AREA_CODE"]}";
            three = $"{data["OTHER_THREE"]}";
            four = $"{data["OTHER_FOUR"]}";
            if (!string.IsNullOrEmpty(area) && !string.IsNullOrEmpty(three) && !string.IsNullOrEmpty(four))
                yield return $"({area}) {three}-{four}";
        }

        /// <summary>
        /// Interface entry point; it uses the repository given to the constructor.
        /// </summary>
        public ICollection<DataRow> GetNewAppointments()
        {
            return GetNewAppointments(appointmentRepository);
        }
    }
}
