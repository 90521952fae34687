using System;
using System.Collections.Generic;

namespace ELVIREN.MeldaZa.Data.Responses
{
    /// <summary>
    /// A repair-shop portal order (/orders/{id}, /orders/update, /orders/complete).
    /// </summary>
    public class RspOrderResponse
    {
        public string OrderID { get; set; }
        public string OrderNumber { get; set; }
        public string ShopID { get; set; }
        public string Type { get; set; }
        public string RepairCost { get; set; }
        public string RepairDiscount { get; set; }
        public string TotalCost { get; set; }
        public DateTime? LastUpdatedTime { get; set; }
        public RspOrderStatus Status { get; set; }
        public RspMembershipResponse Member { get; set; }
        public Vehicle Vehicle { get; set; }
        public RspOrderRepairService RepairService { get; set; }
        public RspOrderAppointment Appointment { get; set; }
        public RspOrderFieldConfig FieldConfig { get; set; }
    }

    public class RspOrderStatus
    {
        public string Status { get; set; }
    }

    public class RspOrderRepairService
    {
        public string Category { get; set; }
        public string SubCategory { get; set; }
    }

    public class RspOrderAppointment
    {
        public DateTime? AppointmentTime { get; set; }
    }

    /// <summary>
    /// Whether the portal requires a field before an order can be completed.
    /// </summary>
    public class RspFieldSetting
    {
        public bool Required { get; set; }
    }

    public class RspOrderFieldConfig
    {
        public RspFieldSetting MemberNumber { get; set; } = new RspFieldSetting();
        public RspFieldSetting MemberPhoneNumber { get; set; } = new RspFieldSetting();
        public RspFieldSetting MemberFirstName { get; set; } = new RspFieldSetting();
        public RspFieldSetting MemberLastName { get; set; } = new RspFieldSetting();
        public RspFieldSetting MemberEmail { get; set; } = new RspFieldSetting();
        public RspFieldSetting VehicleModel { get; set; } = new RspFieldSetting();
        public RspFieldSetting VehicleYear { get; set; } = new RspFieldSetting();
        public RspFieldSetting VehicleMake { get; set; } = new RspFieldSetting();
        public RspFieldSetting VehicleTrim { get; set; } = new RspFieldSetting();
        public RspFieldSetting VehicleOdometer { get; set; } = new RspFieldSetting();
        public RspFieldSetting VehicleColor { get; set; } = new RspFieldSetting();
        public RspFieldSetting VehicleLicenseState { get; set; } = new RspFieldSetting();
        public RspFieldSetting VehicleLicenseNumber { get; set; } = new RspFieldSetting();
        public RspFieldSetting RoNumber { get; set; } = new RspFieldSetting();
        public RspFieldSetting ServiceCategory { get; set; } = new RspFieldSetting();
        public RspFieldSetting InvoiceTotal { get; set; } = new RspFieldSetting();
        public RspFieldSetting ServiceSubCategory { get; set; } = new RspFieldSetting();
        public RspFieldSetting MemberDiscount { get; set; } = new RspFieldSetting();
        public RspFieldSetting VehicleType { get; set; } = new RspFieldSetting();
    }

    /// <summary>
    /// A vehicle as the portal decodes it from a VIN and keeps it on an order.
    /// </summary>
    public class Vehicle
    {
        public string Vin { get; set; }
        public string Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Trim { get; set; }
        public string VehicleType { get; set; }
        public string Odometer { get; set; }
        public string Color { get; set; }
        public string TagState { get; set; }
        public string TagNumber { get; set; }
    }

    /// <summary>
    /// A member as the portal validates it (/membership/validate/{id}) and keeps it on an order.
    /// </summary>
    public class RspMembershipResponse
    {
        public string MemberNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
    }

    /// <summary>
    /// A service category of the portal (/settings/categories).
    /// </summary>
    public class RspCategoriesResponse
    {
        public string Label { get; set; }
        public string Value { get; set; }
        public string DisplayName { get; set; }
        public List<RspCategoriesChildResponse> Children { get; set; }
    }

    public class RspCategoriesChildResponse
    {
        public string Label { get; set; }
        public string Value { get; set; }
        public string DisplayName { get; set; }
    }

    /// <summary>
    /// Whether the shop accepts tows (/shops/status, /shops/acceptingTows).
    /// </summary>
    public class ShopStatusResponse
    {
        public string ShopID { get; set; }
        public string ClubCode { get; set; }
        public bool AcceptingTows { get; set; }
    }

    /// <summary>
    /// The signed-in user that the portal's dashboard page embeds ("initial-user" script).
    /// </summary>
    public class InitialUserResponse
    {
        public string ClubCode { get; set; }
        public string ShopID { get; set; }
        public Dictionary<string, RspClubSettings> Clubs { get; set; }
    }

    public class RspClubSettings
    {
        public string AcceptingTowsLabel { get; set; }
        public string NotAcceptingTowsLabel { get; set; }
    }

    /// <summary>
    /// A code and its display text, such as the vehicle states of the portal's forms.
    /// </summary>
    public class OptionItem
    {
        public OptionItem(string value, string text)
        {
            Value = value;
            Text = text;
        }

        public string Value { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// Portal credentials as /api/Rsp/Credentials returns them.
    /// </summary>
    public class RspCredentialsResponse
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// A portal login stored through /api/sms/NewLogin.
    /// </summary>
    public class NewLoginDetailResponse
    {
        public int Id { get; set; }
        public string BigId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// A value of a portal field that matches another value (/api/csi/RspFieldMappings).
    /// </summary>
    public class RspFieldMappingResponse
    {
        public string Field { get; set; }
        public string Source { get; set; }
        public string Target { get; set; }
    }
}
