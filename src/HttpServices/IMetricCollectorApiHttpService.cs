/*
 * Contract for pushing Prometheus TimeSeries under a stream key and userspace id, with
 * cancellation.
 */
using PrometheusGrpc;

namespace Agent.Plugins.OracleDBRequest.HttpServices;

public interface IMetricCollectorApiHttpService
{
    Task PushMetrics(
        string streamKey,
        IEnumerable<TimeSeries> metrics,
        long userspaceId,
        CancellationToken cancellationToken);
}
