/*
 * Builds a plain-text alert for a new appointment from one DataRow, and hands new-appointment
 * lookups to the base class using the injected repository. GetAlertMessage reads fixed column
 * names, combines the name, vehicle and time fields, and joins whatever phone numbers GetPhones
 * finds.
 */
using ELVIREN.MeldaZa.Domain.Contract.Data;
using ELVIREN.MeldaZa.Domain.Contract.Service;
using System.Collections.Generic;
using System.Data;

namespace ELVIREN.MeldaZa.Application.Appointment
{
    public class VastAppointmentService : AppointmentServiceBase, IAppointmentService
    {
        private readonly IAppointmentRepository appointmentRepository;
        /// <summary>
        /// Placeholders are filled in order: customer name, phone list, vehicle, begin time,
        /// comments, with CRLF between lines.
        /// </summary>
        private const string NewAppointmentAlertTemplate = "A new appointment was just made\r\nCustomer: {0}\r\nPhone: {1}\r\nVehicle: {2}\r\nAppointment: {3}\r\nComments: {4}";
        public VastAppointmentService(IAppointmentRepository appointmentRepository)
        {
            this.appointmentRepository = appointmentRepository;
        }

        public override bool IsNotificationSupported { get { return true; } }

        public override string GetAlertMessage(DataRow data)
        {
            var customerName = string.Format("{0} {1}", data["FIRST_NAME"], data["LAST_NAME"]);
            // If no phone number is complete, the join yields an empty string and the Phone line
            // is left blank.
            var phones = string.Join(", ", GetPhones(data));
            var vehicle = string.Format("{0} {1} {2}", data["CAR_YEAR"], data["MAKE"], data["MODEL"]);
            var beginTime = data["BEGIN_TIME"].ToString();
            var comments = data["COMMENTS"].ToString();

            return string.Format(NewAppointmentAlertTemplate, customerName, phones, vehicle, beginTime, comments);
        }

        /// <summary>
        /// Checks the day, night and other phone in that order, yielding a number only when its
        /// area code and both parts are non-empty; a DBNull column's ToString gives an empty
        /// string, so null columns count as missing. For example, "555", "123", "4567" gives "(555)
        /// 123-4567".
        /// </summary>
        private static IEnumerable<string> GetPhones(DataRow data)
        {
            var areaCode = data["DAY_AREA_CODE"].ToString();
            var number3 = data["DAY_THREE"].ToString();
            var number4 = data["DAY_FOUR"].ToString();
            if (!string.IsNullOrEmpty(areaCode) && !string.IsNullOrEmpty(number3) && !string.IsNullOrEmpty(number4))
            {
                yield return "(" + areaCode + ") " + number3 + "-" + number4;
            }

            areaCode = data["NIGHT_AREA_CODE"].ToString();
            number3 = data["NIGHT_THREE"].ToString();
            number4 = data["NIGHT_FOUR"].ToString();
            if (!string.IsNullOrEmpty(areaCode) && !string.IsNullOrEmpty(number3) && !string.IsNullOrEmpty(number4))
            {
                yield return "(" + areaCode + ") " + number3 + "-" + number4;
            }

            areaCode = data["OTHER_AREA_CODE"].ToString();
            number3 = data["OTHER_THREE"].ToString();
            number4 = data["OTHER_FOUR"].ToString();
            if (!string.IsNullOrEmpty(areaCode) && !string.IsNullOrEmpty(number3) && !string.IsNullOrEmpty(number4))
            {
                yield return "(" + areaCode + ") " + number3 + "-" + number4;
            }
        }

        /// <summary>
        /// Delegates to the base-class overload, passing the repository held by this instance.
        /// </summary>
        public ICollection<DataRow> GetNewAppointments()
        {
            return this.GetNewAppointments(appointmentRepository);
        }
    }
}
