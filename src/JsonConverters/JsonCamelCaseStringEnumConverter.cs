using System.Text.Json;
using System.Text.Json.Serialization;

namespace Agent.Plugins.OracleDBRequest.JsonConverters;

/// <summary>
/// Writes enum values as camel-case strings.
/// </summary>
public class JsonCamelCaseStringEnumConverter : JsonStringEnumConverter
{
    public JsonCamelCaseStringEnumConverter() : base(JsonNamingPolicy.CamelCase)
    {
    }
}
