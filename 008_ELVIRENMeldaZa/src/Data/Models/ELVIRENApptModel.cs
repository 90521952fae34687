using System;

namespace ELVIREN.MeldaZa.Data.Models
{
    /// <summary>
    /// Holds both a ELVIRENAppt and a VastAppt time for one appointment, plus the ChangedInSMS
    /// flag.
    /// </summary>
    public class ELVIRENApptModel
    {
        public string UniqueId { get; set; }
        public string EstimateNumber { get; set; }
        public string ClientApptID { get; set; }
        public DateTime? ELVIRENAppt { get; set; }
        public DateTime? VastAppt { get; set; }
        public string ApptOriginated { get; set; }
        public string AccountId { get; set; }
        public bool ChangedInSMS { get; set; }
    }
}
