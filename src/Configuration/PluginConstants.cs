/*
 * Metric name constants. The response-time name joins the shared prefix, giving
 * oracledb_mon_query_response_time.
 */
namespace Agent.Plugins.OracleDBRequest.Configuration;

internal static class PluginConstants
{
    public static class MetricNames
    {
        public const string MetricsPrefix = "oracledb_mon";
        public const string QueryResponseTime = $"{MetricsPrefix}_query_response_time";
    }
}
