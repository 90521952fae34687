namespace ELVIREN.MeldaZa.Application.RepairShop.ValueObjects
{
    /// <summary>
    /// A web appointment joined with its details (/api/Appointment/GetWorkingDetails).
    /// </summary>
    public class WorkingDetailJoinedModel
    {
        public string VehicleMileage { get; set; }
    }

    /// <summary>
    /// An appointment as the web API stores it; passed on as the callers fill it.
    /// </summary>
    public class VastApptModel
    {
    }

    /// <summary>
    /// The appointment to cancel (/api/Appointment cancel route); passed on as the callers fill it.
    /// </summary>
    public class VastApModel2
    {
    }
}
