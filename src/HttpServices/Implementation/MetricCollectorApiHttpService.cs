/*
 * Turns a sequence of Prometheus time series into one protobuf WriteRequest and posts its bytes to
 * the configured metric collector address. It posts through the shared collector client, which
 * adds the stream key and userspace id as query parameters and throws on a non-success status.
 */
using System.Net.Http.Headers;
using Agent.Plugins.OracleDBRequest.Models;
using Google.Protobuf;
using Microsoft.Extensions.Options;
using PrometheusGrpc;

namespace Agent.Plugins.OracleDBRequest.HttpServices.Implementation;

/// <summary>
/// Sends the series as one protobuf WriteRequest to the metric collector's address.
/// </summary>
public class MetricCollectorApiHttpService : IMetricCollectorApiHttpService
{
    private readonly Settings _settings;

    public MetricCollectorApiHttpService(IOptions<Settings> settings)
    {
        // The settings are read once here, so this instance keeps the MetricCollectorUrl it had at
        // construction.
        _settings = settings.Value;
    }

    /// <inheritdoc />
    public async Task PushMetrics(string streamKey, IEnumerable<TimeSeries> metrics, long userspaceId, CancellationToken cancellationToken)
    {
        // Timeseries has no setter, so the initializer adds every series to the existing repeated
        // field; an empty sequence still sends a request, with no series.
        var writeRequest = new WriteRequest { Timeseries = { metrics } };
        using var content = new ByteArrayContent(writeRequest.ToByteArray());
        content.Headers.ContentType = new MediaTypeHeaderValue("application/x-protobuf");

        await CollectorClient.PostAsync(_settings.MetricCollectorUrl, streamKey, userspaceId, content, cancellationToken);
    }
}
