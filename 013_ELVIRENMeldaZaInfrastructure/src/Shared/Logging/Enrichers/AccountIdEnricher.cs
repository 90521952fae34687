using ELVIREN.MeldaZa.Domain.Options;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Logging.Enrichers
{
    /// <summary>
    /// Enriches log events with the shop's account id from the current settings.
    /// </summary>
    public class AccountIdEnricher : PropertyEnricher
    {
        public const string AccountIdPropertyName = "AccountId";

        public AccountIdEnricher() : base(AccountIdPropertyName, () => AlriVanSettings.Instance?.AccountID)
        {
        }
    }
}
