// Stand-in for the RestSharp.Serializers.NewtonsoftJson package: lets a RestSharp 106 client
// serialize request bodies and read responses with Json.NET.
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using RestSharp.Serialization;

namespace RestSharp.Serializers.NewtonsoftJson
{
    public static class RestClientExtensions
    {
        public static IRestClient UseNewtonsoftJson(this IRestClient client)
        {
            return client.UseSerializer(() => new JsonNetSerializer());
        }

        public static IRestClient UseNewtonsoftJson(this IRestClient client, JsonSerializerSettings settings)
        {
            return client.UseSerializer(() => new JsonNetSerializer(settings));
        }
    }

    public class JsonNetSerializer : IRestSerializer
    {
        private readonly JsonSerializerSettings _settings;

        /// <summary>
        /// The package's defaults: camel-case names, nulls left out, non-public constructors
        /// allowed.
        /// </summary>
        public static readonly JsonSerializerSettings DefaultSettings = new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            DefaultValueHandling = DefaultValueHandling.Include,
            TypeNameHandling = TypeNameHandling.None,
            NullValueHandling = NullValueHandling.Ignore,
            Formatting = Formatting.None,
            ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor
        };

        public JsonNetSerializer() : this(DefaultSettings)
        {
        }

        public JsonNetSerializer(JsonSerializerSettings settings)
        {
            _settings = settings ?? DefaultSettings;
        }

        public string ContentType { get; set; } = "application/json";

        public string[] SupportedContentTypes { get; } =
        {
            "application/json", "text/json", "text/x-json", "text/javascript", "*+json"
        };

        public DataFormat DataFormat { get; } = DataFormat.Json;

        public string Serialize(object obj) => obj == null ? null : JsonConvert.SerializeObject(obj, _settings);

        public string Serialize(Parameter parameter) => Serialize(parameter.Value);

        public T Deserialize<T>(IRestResponse response)
        {
            if (string.IsNullOrEmpty(response.Content))
                return default;
            return JsonConvert.DeserializeObject<T>(response.Content, _settings);
        }
    }
}
