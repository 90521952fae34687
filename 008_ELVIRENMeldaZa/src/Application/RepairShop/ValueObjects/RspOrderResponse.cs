using System;

namespace ELVIREN.MeldaZa.Application.RepairShop.ValueObjects
{
    /// <summary>
    /// A repair-shop portal order with the parts RspOrderResponseExtensions reads.
    /// </summary>
    public class RspOrderResponse
    {
        public string OrderNumber { get; set; }
        public string TotalCost { get; set; }
        public string RepairDiscount { get; set; }
        public RspOrderStatus Status { get; set; }
        public RspOrderMember Member { get; set; }
        public RspOrderVehicle Vehicle { get; set; }
        public RspOrderRepairService RepairService { get; set; }
        public RspOrderAppointment Appointment { get; set; }
        public RspOrderFieldConfig FieldConfig { get; set; }
    }

    public class RspOrderStatus
    {
        public string Status { get; set; }
    }

    public class RspOrderMember
    {
        public string MemberNumber { get; set; }
        public string PhoneNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
    }

    public class RspOrderVehicle
    {
        public string Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Trim { get; set; }
        public string Odometer { get; set; }
        public string Color { get; set; }
        public string TagState { get; set; }
        public string TagNumber { get; set; }
        public string VehicleType { get; set; }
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
}
