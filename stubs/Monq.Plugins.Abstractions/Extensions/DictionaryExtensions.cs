// Stand-in for the plug-in host's abstractions package (not served by any registry).
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Monq.Plugins.Abstractions.Extensions;

public static class DictionaryExtensions
{
    private static readonly JsonSerializerOptions SerializerOptions = new()
    {
        PropertyNameCaseInsensitive = true,
        Converters = { new JsonStringEnumConverter() }
    };

    /// <summary>
    /// Turns the task's variables into a typed object through a JSON round trip: names match
    /// case-insensitively and enums are accepted by name.
    /// </summary>
    public static T? ToObject<T>(this IDictionary<string, object> source) =>
        JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(source, SerializerOptions), SerializerOptions);
}
