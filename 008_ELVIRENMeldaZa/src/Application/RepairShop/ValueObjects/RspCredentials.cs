namespace ELVIREN.MeldaZa.Application.RepairShop.ValueObjects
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
    /// Portal credentials as the older route returns them (/api/Rsp/Credentials).
    /// </summary>
    public class RspCredentialsResponse
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// A new portal login stored through /api/sms/NewLogin.
    /// </summary>
    public class NewLoginDetailResponse
    {
        public int Id { get; set; }
        public string BigId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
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
    }
}
