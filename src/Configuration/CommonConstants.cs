using System.Text.Json;
using Agent.Plugins.OracleDBRequest.JsonConverters;

namespace Agent.Plugins.OracleDBRequest.Configuration;

public static class CommonConstants
{
    /// <summary>
    /// Camel-case names and enums as camel-case strings. Each read gives a new instance, so a caller
    /// may change it before use.
    /// </summary>
    public static JsonSerializerOptions DefaultJsonSerializerOptions => new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        Converters = { new JsonCamelCaseStringEnumConverter() }
    };
}
