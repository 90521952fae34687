/*
 * Decides, from a portal order and the shared AlriVanSettings, whether the order may be completed
 * and whether it passes a filter. CanPerformComplete is a chain of early returns: the
 * portal-update switch, then three status delays, then every field the order's FieldConfig marks
 * required must be non-empty. Any failing check gives false. ApplyFilter rejects only Appointment
 * orders whose appointment time is still ahead.
 */
using ELVIREN.MeldaZa.Data.Responses;
using System;
using ELVIREN.MeldaZa.Core;

namespace ELVIREN.MeldaZa.Data.Responses
{
    public static class RspOrderResponseExtensions
    {
        public static bool CanPerformComplete(this RspOrderResponse order)
        {
            // With portal updates off, no order is completable, whatever its fields hold.
            if (!AlriVanSettings.Instance.IsPortalUpdate)
                return false;

            // The status is compared ignoring case. For "In Progress", a setting of 3 returns
            // false, while 0 or less moves on to the field checks. The Inbound and Referred checks
            // below work the same way.
            if (string.Equals(order.Status.Status, "In Progress", StringComparison.OrdinalIgnoreCase) &&
                AlriVanSettings.Instance.AutoUpdateAfterRODateInProgress > 0)
                return false;

            if (string.Equals(order.Status.Status, "Inbound", StringComparison.OrdinalIgnoreCase) &&
                AlriVanSettings.Instance.AutoUpdateAfterRODateInbound > 0)
                return false;

            if (string.Equals(order.Status.Status, "Referred", StringComparison.OrdinalIgnoreCase) &&
                AlriVanSettings.Instance.AutoUpdateAfterRODateReferred > 0)
                return false;

            // Because of &&, a sub-object such as Member or Vehicle is read only when its field is
            // required. Settings left as the default new RspFieldSetting have Required false.
            if (order.FieldConfig.MemberNumber.Required && String.IsNullOrEmpty(order.Member.MemberNumber))
                return false;

            if (order.FieldConfig.MemberPhoneNumber.Required && String.IsNullOrEmpty(order.Member.PhoneNumber))
                return false;

            if (order.FieldConfig.MemberFirstName.Required && String.IsNullOrEmpty(order.Member.FirstName))
                return false;

            if (order.FieldConfig.MemberLastName.Required && String.IsNullOrEmpty(order.Member.LastName))
                return false;

            if (order.FieldConfig.MemberEmail.Required && String.IsNullOrEmpty(order.Member.Email))
                return false;

            if (order.FieldConfig.VehicleModel.Required && String.IsNullOrEmpty(order.Vehicle.Model))
                return false;

            if (order.FieldConfig.VehicleYear.Required && String.IsNullOrEmpty(order.Vehicle.Year))
                return false;

            if (order.FieldConfig.VehicleMake.Required && String.IsNullOrEmpty(order.Vehicle.Make))
                return false;

            if (order.FieldConfig.VehicleTrim.Required && String.IsNullOrEmpty(order.Vehicle.Trim))
                return false;

            if (order.FieldConfig.VehicleOdometer.Required && String.IsNullOrEmpty(order.Vehicle.Odometer))
                return false;

            if (order.FieldConfig.VehicleColor.Required && String.IsNullOrEmpty(order.Vehicle.Color))
                return false;

            // Some config names differ from the data they check. License state and number are
            // checked against TagState and TagNumber, RoNumber against OrderNumber, InvoiceTotal
            // against TotalCost, and MemberDiscount against RepairDiscount.
            if (order.FieldConfig.VehicleLicenseState.Required && String.IsNullOrEmpty(order.Vehicle.TagState))
                return false;

            if (order.FieldConfig.VehicleLicenseNumber.Required && String.IsNullOrEmpty(order.Vehicle.TagNumber))
                return false;

            if (order.FieldConfig.RoNumber.Required && String.IsNullOrEmpty(order.OrderNumber))
                return false;

            if (order.FieldConfig.ServiceCategory.Required && String.IsNullOrEmpty(order.RepairService.Category))
                return false;

            if (order.FieldConfig.InvoiceTotal.Required && String.IsNullOrEmpty(order.TotalCost))
                return false;

            if (order.FieldConfig.ServiceSubCategory.Required && String.IsNullOrEmpty(order.RepairService.SubCategory))
                return false;

            if (order.FieldConfig.MemberDiscount.Required && String.IsNullOrEmpty(order.RepairDiscount))
                return false;
            if (order.FieldConfig.VehicleType.Required && String.IsNullOrEmpty(order.Vehicle.VehicleType))
                return false;

            // Reached only when every required field is non-null and non-empty. A whitespace-only
            // value still counts as filled.
            return true;
        }

        public static bool ApplyFilter(this RspOrderResponse order)
        {
            // Unlike the checks above, this Equals is ordinal and case-sensitive, so "appointment"
            // in lower case passes the filter. An appointment set for tomorrow, compared with
            // local DateTime.Now, gives false; one that is past or missing gives true.
            if (order.Status.Status.Equals("Appointment"))
                if (order.Appointment?.AppointmentTime.HasValue == true)
                    if (order.Appointment.AppointmentTime.GetValueOrDefault() > DateTime.Now)
                        return false;

            // Orders of any other status always pass.
            return true;
        }
    }
}
