/*
 * Contract for pushing a sequence of TimeSeries using the given MetricsSenderOptions.
 */
using Agent.Plugins.OracleDBRequest.ServiceOptions;
using PrometheusGrpc;

namespace Agent.Plugins.OracleDBRequest.Services;

public interface IMetricSenderService
{
    Task PushMetrics(MetricsSenderOptions options, IEnumerable<TimeSeries> metrics);
}
