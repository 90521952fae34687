using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;

namespace ELVIREN.MeldaZa.Domain.Options
{
    /// <summary>
    /// Static helper for reading environment/configuration values.
    /// Primary source: external appSettings provided via LoadSettings().
    /// Fallback: System.Configuration.ConfigurationManager.
    /// </summary>
    public static class ConfigReader
    {
        private static NameValueCollection _sourceAppSettings;

        /// <summary>
        /// Active settings collection. Override externally through LoadSettings or set directly.
        /// </summary>
        public static NameValueCollection SourceAppSettings
        {
            // Filled from ConfigurationManager.AppSettings on first read; later reads reuse it.
            get => _sourceAppSettings ?? (_sourceAppSettings = ConfigurationManager.AppSettings ?? new NameValueCollection());
            // Assigning null installs an empty collection, so readers never see null.
            set => _sourceAppSettings = value ?? new NameValueCollection();
        }

        /// <summary>
        /// Loads custom settings into SourceAppSettings. Extends or overrides keys.
        /// </summary>
        public static void LoadSettings(NameValueCollection settings)
        {
            if (settings == null) return;
            // Works on a copy that then replaces the collection, so a collection already handed
            // out is never modified. Incoming keys override existing ones.
            var merged = new NameValueCollection(SourceAppSettings);
            foreach (var key in settings.AllKeys)
            {
                // Empty keys are skipped, but null values are copied.
                if (!string.IsNullOrEmpty(key))
                    merged[key] = settings[key];
            }
            SourceAppSettings = merged;
        }

        /// <summary>
        /// Loads custom settings from an IEnumerable of key-value pairs.
        /// </summary>
        public static void LoadSettings(IEnumerable<KeyValuePair<string, string>> settings)
        {
            if (settings == null) return;
            var merged = new NameValueCollection(SourceAppSettings);
            foreach (var kv in settings)
            {
                // Unlike the overload above, empty values are skipped, so this overload cannot
                // blank a key.
                if (!string.IsNullOrEmpty(kv.Key) && !string.IsNullOrEmpty(kv.Value))
                    merged[kv.Key] = kv.Value;
            }
            SourceAppSettings = merged;
        }

        public static string MembershipApi2BaseURL => SourceAppSettings?.Get("MembershipApi2:BaseURL") ?? SourceAppSettings?["MembershipApi2:BaseURL"];

        // ---- API credentials ----
        public static string ApiHost => SourceAppSettings?.Get("API:Host") ?? "https://api.example";
        public static string ApiUsername => SourceAppSettings?.Get("API:Username");
        public static string ApiPassword => SourceAppSettings?.Get("API:Password");
        public static string ApiKey => SourceAppSettings?.Get("API:Key");

        public static string MembershipHost => SourceAppSettings?.Get("MembershipApi:BaseURL");
        public static string MembershipClientID => SourceAppSettings?.Get("MembershipApi:ClientID");
        public static string MembershipClientSecret => SourceAppSettings?.Get("MembershipApi:ClientSecret");
        public static string MembershipAppClient => SourceAppSettings?.Get("MembershipApi:AppClient");
        public static string ELVIRENMembershipApiHost => SourceAppSettings?.Get("ElvirenMembershipApi:BaseURL");

        // RSP host for shop events API calls in the background
        public static string RspHost => SourceAppSettings?.Get("Rsp:Host") ?? "https://rsp.example";
    }
}
