// Stand-in for the RestSharp.Serializers.NewtonsoftJson package (served only for RestSharp 108):
// UseNewtonsoftJson() for RestSharp 106, reading and writing JSON bodies with Json.NET.
using Newtonsoft.Json;
using RestSharp.Serialization;

namespace RestSharp.Serializers.NewtonsoftJson
{
    public static class RestClientExtensions
    {
        public static IRestClient UseNewtonsoftJson(this IRestClient client)
            => client.UseSerializer(() => new JsonNetSerializer(new JsonSerializerSettings()));

        public static IRestClient UseNewtonsoftJson(this IRestClient client, JsonSerializerSettings settings)
            => client.UseSerializer(() => new JsonNetSerializer(settings));
    }

    public class JsonNetSerializer : IRestSerializer
    {
        private readonly JsonSerializerSettings _settings;

        public JsonNetSerializer(JsonSerializerSettings settings) => _settings = settings;

        public string[] SupportedContentTypes { get; } =
            { "application/json", "text/json", "text/x-json", "text/javascript", "*+json" };

        public DataFormat DataFormat => DataFormat.Json;

        public string ContentType { get; set; } = "application/json";

        public string Serialize(object obj) => JsonConvert.SerializeObject(obj, _settings);

        public string Serialize(Parameter parameter) => Serialize(parameter.Value);

        public T Deserialize<T>(IRestResponse response) => JsonConvert.DeserializeObject<T>(response.Content, _settings);
    }
}
