using System;

namespace ELVIREN.MeldaZa.Services.Models
{
    /// <summary>
    /// A Mitchel schedule joined with its customer, phones and vehicle, as MitchelClientV2 selects it.
    /// </summary>
    internal class ScheduleSelectModel
    {
        public int ScheduleId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailAddress { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string Odometer1 { get; set; }
        public string Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
    }
}
