/*
 * Contract for building metrics. It makes one TimeSeries from a measured query response time and a
 * sequence of TimeSeries from a raw query result. Each method takes its own options type.
 */
using Agent.Plugins.OracleDBRequest.Models;
using Agent.Plugins.OracleDBRequest.ServiceOptions;
using PrometheusGrpc;

namespace Agent.Plugins.OracleDBRequest.Services;

public interface IMetricsProcessorService
{
    Task<TimeSeries> CreateResponseTimeMetric(TimeMetricsProcessorOptions options,
        TimeSpan queryResponseTime);

    Task<IEnumerable<TimeSeries>> CreateMetrics(MetricsProcessorOptions options,
        ExecuteRawQueryResult queryResult);
}
