using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Enrichers;

namespace AlriVan.Models
{
    /// <summary>Adds the shop's account id from the current settings to every log event.</summary>
    public class AccountIdEnricher : PropertyEnricher
    {
        public const string AccountIdPropertyName = "AccountId";

        public AccountIdEnricher() : base(AccountIdPropertyName, () => AlriVanSettings.Instance?.AccountID)
        {
        }
    }
}
