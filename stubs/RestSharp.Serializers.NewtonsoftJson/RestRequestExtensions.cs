// Stand-in for the RestSharp.Serializers.NewtonsoftJson package of the RestSharp 106 line, which no
// registry serves: only the one extension the SDK calls, writing request bodies with Newtonsoft.Json.
using Newtonsoft.Json;

namespace RestSharp.Serializers.NewtonsoftJson
{
    public static class RestRequestExtensions
    {
        public static IRestRequest UseNewtonsoftJson(this IRestRequest request)
        {
            request.JsonSerializer = new JsonNetSerializer();
            return request;
        }
    }

    public class JsonNetSerializer : ISerializer
    {
        public string ContentType { get; set; } = "application/json";

        public string Serialize(object obj) => JsonConvert.SerializeObject(obj);
    }
}
