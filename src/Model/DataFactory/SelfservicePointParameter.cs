using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Before version 66 the point type travels inside the JSON parameters as "pointType".
    /// </summary>
    internal static class SelfservicePointParameter
    {
        private const string PointTypeName = "pointType";

        private static JObject Parse(string parameters)
        {
            if (string.IsNullOrWhiteSpace(parameters))
            {
                return new JObject();
            }
            try
            {
                return JToken.Parse(parameters) as JObject;
            }
            catch (JsonException)
            {
                return null;
            }
        }

        internal static ServicePointType ReadPointType(string parameters)
        {
            JObject jObject = Parse(parameters);
            JToken token = jObject?[PointTypeName];
            if (token == null || token.Type != JTokenType.Integer)
            {
                return ServicePointType.SELFSERVICE;
            }
            return (ServicePointType)token.Value<int>();
        }

        internal static string StripPointType(string parameters)
        {
            JObject jObject = Parse(parameters);
            if (jObject == null || jObject[PointTypeName] == null)
            {
                return parameters;
            }
            jObject.Remove(PointTypeName);
            return jObject.Count == 0 ? "" : jObject.ToString(Formatting.None);
        }

        internal static string EmbedPointType(string parameters, ServicePointType pointType)
        {
            JObject jObject = Parse(parameters);
            if (jObject == null)
            {
                return parameters;
            }
            jObject[PointTypeName] = (int)pointType;
            return jObject.ToString(Formatting.None);
        }
    }
}
