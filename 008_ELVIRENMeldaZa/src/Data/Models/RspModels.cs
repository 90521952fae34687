namespace ELVIREN.MeldaZa.Data.Models
{
    /// <summary>
    /// Portal credentials of one shop as the web API keeps them (/api/sms/RspCredentials).
    /// </summary>
    public class RspCredentials
    {
        public string BigId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Source { get; set; }
    }

    /// <summary>
    /// Failed portal logins counted per user name (/api/sms/softlock).
    /// </summary>
    public class RspSoftlockModel
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public int FailedCount { get; set; }
        public int MaxFailedCount { get; set; }

        /// <summary>
        /// No more logins are tried once the failures reach the maximum.
        /// </summary>
        public bool IsLocked => FailedCount >= MaxFailedCount;
    }

    /// <summary>
    /// The shop-status schedule the main app saves to status.settings.json for the service.
    /// </summary>
    public class StatusReadySettings
    {
        public string BigId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool AutoChangeStatus { get; set; }
        public bool OpenWebPage { get; set; }
        public string Monday { get; set; }
        public string Tuesday { get; set; }
        public string Wednesday { get; set; }
        public string Thursday { get; set; }
        public string Friday { get; set; }
        public string Saturday { get; set; }
        public string Sunday { get; set; }
        public string MondayCustomTime { get; set; }
        public string TuesdayCustomTime { get; set; }
        public string WednesdayCustomTime { get; set; }
        public string ThursdayCustomTime { get; set; }
        public string FridayCustomTime { get; set; }
        public string SaturdayCustomTime { get; set; }
        public string SundayCustomTime { get; set; }
    }

    /// <summary>
    /// The portal login body (/login).
    /// </summary>
    public class LoginRequest
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public class LoginResponse
    {
        public string Username { get; set; }
    }

    /// <summary>
    /// The signed-in user's details (/users/{name}).
    /// </summary>
    public class RspUserDetails
    {
        public int DaysUntilPasswordExpiration { get; set; }
    }

    /// <summary>
    /// The body of a new portal order (/orders/new).
    /// </summary>
    public class CreateNewOrderRequest
    {
        public bool CardWasSwiped { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MemberNumber { get; set; }
        public string PhoneNumber { get; set; }
        public string ShopID { get; set; }
        public string Type { get; set; }
        public bool Validated { get; set; }
    }

    /// <summary>
    /// A review stored by the web API (/api/kukui).
    /// </summary>
    public class SocialMediaItem
    {
        public int AccountID { get; set; }
        public string Url { get; set; }
        public string Author { get; set; }
        public string Date { get; set; }
        public string Rating { get; set; }
        public string Comments { get; set; }
    }
}
