/*
 * Serializes an untyped events list to JSON with the shared camel-case options and posts it to the
 * stream data collector address through the shared collector client.
 */
using System.Collections;
using System.Net.Http.Json;
using Agent.Plugins.OracleDBRequest.Configuration;
using Agent.Plugins.OracleDBRequest.Models;
using Microsoft.Extensions.Options;

namespace Agent.Plugins.OracleDBRequest.HttpServices.Implementation;

/// <summary>
/// Sends the events list as JSON to the stream data collector's address.
/// </summary>
public class StreamDataCollectorApiHttpService : IStreamDataCollectorApiHttpService
{
    private readonly Settings _settings;

    public StreamDataCollectorApiHttpService(IOptions<Settings> settings)
    {
        // The settings are captured at construction, as in the metric service.
        _settings = settings.Value;
    }

    /// <inheritdoc />
    public async Task PushEvents(string streamKey, IList events, long userspaceId, CancellationToken cancellationToken)
    {
        // The list's runtime type, not IList, is handed to the serializer, so the contract is
        // built for the concrete list type; the content is disposed once the post returns.
        using var content = JsonContent.Create(events, events.GetType(), options: CommonConstants.DefaultJsonSerializerOptions);

        await CollectorClient.PostAsync(_settings.StreamDataCollectorUrl, streamKey, userspaceId, content, cancellationToken);
    }
}
