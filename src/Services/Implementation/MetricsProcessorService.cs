/*
 * Turns buffered query results into Prometheus TimeSeries, one per row: the value column supplies
 * the sample, listed columns become labels, and fixed labels from options are appended to every
 * series. A second entry point wraps a query's response time as one series. Both public methods
 * send begin, complete, exception and fail events through the event logger, and report any failure
 * to callers only as StepFailedException with the step name.
 */
using System.Diagnostics;
using Agent.Plugins.OracleDBRequest.Configuration;
using Agent.Plugins.OracleDBRequest.Exceptions;
using Agent.Plugins.OracleDBRequest.Extensions;
using Agent.Plugins.OracleDBRequest.LogGenerators;
using Agent.Plugins.OracleDBRequest.Models;
using Agent.Plugins.OracleDBRequest.ServiceOptions;
using Microsoft.Extensions.Logging;
using PrometheusGrpc;
using System.Text.RegularExpressions;
using System.Data.Common;

namespace Agent.Plugins.OracleDBRequest.Services.Implementation;

public class MetricsProcessorService : IMetricsProcessorService
{
    /// <summary>
    /// Step names identify each stage in its log events and in the StepFailedException it raises.
    /// </summary>
    private const string ProcessResponseStepName = "metricsProcessing";
    private const string ProcessResponseTimeStepName = "timeMetricProcessing";
    private readonly IEventLoggerService _eventLogger;

    public MetricsProcessorService(IEventLoggerService eventLogger)
    {
        _eventLogger = eventLogger;
    }
    public async Task<IEnumerable<TimeSeries>> CreateMetrics(MetricsProcessorOptions options, ExecuteRawQueryResult queryResult)
    {
        var timer = Stopwatch.StartNew();

        try
        {
            await LogBegin(options, ProcessResponseStepName);

            var columnCount = queryResult.ColumnSchema.Count();
            // With one column that column is the value, so no lookup is needed; with several, the
            // check sends its own fail event and throws StepFailedException.
            if (columnCount > 1) await ThrowExceptionIfInvalidColumns(options, queryResult, timer);

            var metrics = await CreateMetricsCore(options, queryResult);

            await LogComplete(options, ProcessResponseStepName, timer.Elapsed);

            return metrics;
        }
        catch (Exception e) when (e is not StepFailedException)
        {
            // The filter lets StepFailedException from the column check pass straight out, so it
            // is not logged twice; other exceptions, such as two columns matching ValueColumnName
            // case-insensitively, are logged here and then failed below.
            await LogException(options, e, ProcessResponseStepName, timer.Elapsed);
        }

        // Reached only after an exception; the original is not attached, so its details exist only
        // in the exception event.
        await LogFail(options, ProcessResponseStepName, timer.Elapsed);
        throw new StepFailedException(ProcessResponseStepName);
    }

    public async Task<TimeSeries> CreateResponseTimeMetric(TimeMetricsProcessorOptions options, TimeSpan queryResponseTime)
    {
        var timer = Stopwatch.StartNew();

        try
        {
            await LogBegin(options, ProcessResponseTimeStepName);

            var metric = CreateResponseTimeMetricCore(options, queryResponseTime);

            await LogComplete(options, ProcessResponseTimeStepName, timer.Elapsed);

            return metric;
        }
        catch (Exception e)
        {
            // This catch has no filter, so every exception is logged before the fail event.
            await LogException(options, e, ProcessResponseTimeStepName, timer.Elapsed);
        }

        await LogFail(options, ProcessResponseTimeStepName, timer.Elapsed);
        throw new StepFailedException(ProcessResponseTimeStepName);
    }

    private async Task<IEnumerable<TimeSeries>> CreateMetricsCore(MetricsProcessorOptions options, ExecuteRawQueryResult queryResult)
    {
        // Rows that fail conversion are dropped, so the list can end up shorter than this
        // capacity.
        var metrics = new List<TimeSeries>(queryResult.Result.Count());
        var valueColumnIndex = 0;

        // если в результате запроса есть более 1 колонки находим колонку со значением
        var columns = queryResult.ColumnSchema.ToList();

        var columnCount = columns.Count;
        if (columnCount > 1)
        {
            // CreateMetrics has already checked that exactly one column matches, ignoring case;
            // called without that check, Single throws on a missing or duplicate match.
            var valueColumn = columns.Single(x => string.Equals(x.ColumnName, options.ValueColumnName, StringComparison.OrdinalIgnoreCase));
            valueColumnIndex = columns.IndexOf(valueColumn);
        }

        // берем значения строк в виде объекта object[]
        foreach (var row in queryResult.Result)
            try
            {
                var rowValues = row.ToArray();

                var timeSeries = new TimeSeries();

                // The name is the same for every row.
                var metricName = ConvertToPrometheusName($"{PluginConstants.MetricNames.MetricsPrefix}_{options.MetricNameSuffix}");

                timeSeries.Labels.Add(new Label() { Name = "__name__", Value = metricName });

                for (var i = 0; i < columns.Count; i++)
                {
                    // With a single column the only index is the value column, so such rows get no
                    // column labels.
                    if (i == valueColumnIndex) continue;

                    // Only columns listed in LabelColumnNames become labels; the label name takes
                    // its spelling from the options, not from the query.
                    var labelColumnName = options.LabelColumnNames.FirstOrDefault(x => x.Equals(columns[i].ColumnName, StringComparison.OrdinalIgnoreCase));

                    if (!string.IsNullOrWhiteSpace(labelColumnName))
                        timeSeries.Labels.Add(new Label() { Name = labelColumnName, Value = rowValues[i] is DBNull ? "null" : rowValues[i].ToString() });
                }

                // Each row takes the current time in Unix milliseconds as its own timestamp.
                timeSeries.Samples.Add(new Sample() { Timestamp = DateTimeOffset.Now.ToUnixTimeMilliseconds(), Value = ExtractDoubleValue(rowValues[valueColumnIndex]) });

                metrics.Add(timeSeries);
            }
            catch (Exception e)
            {
                // A failing row, for example one whose value cannot be converted to double, is
                // skipped instead of failing the step and is reported only at Trace.
                if (options.ConsoleSyncLogLevel == LogLevel.Trace) await LogTraceException(options, e, ProcessResponseStepName);
            }

        // Fixed labels are appended after the column labels of each series.
        EnrichLabels(options.Labels, metrics);

        return metrics;
    }

    private TimeSeries CreateResponseTimeMetricCore(TimeMetricsProcessorOptions options, TimeSpan queryResponseTime)
    {
        var timeSeries = new TimeSeries();

        timeSeries.Labels.Add(new Label() { Name = "__name__", Value = PluginConstants.MetricNames.QueryResponseTime });
        // The sample is the response time in seconds, e.g. 1,250 ms gives 1.25.
        timeSeries.Samples.Add(new Sample() { Timestamp = DateTimeOffset.Now.ToUnixTimeMilliseconds(), Value = queryResponseTime.TotalSeconds });

        EnrichLabels(options.Labels, new[] { timeSeries });

        return timeSeries;
    }

    private static string ConvertToPrometheusName(string metricName)
    {
        // Characters other than ASCII letters, digits and colon become underscores, runs of
        // underscores collapse, and edge underscores are removed: "a--b c_" becomes "a__b_c_",
        // then "a_b_c_", then "a_b_c".
        return Regex.Replace(Regex.Replace(Regex.Replace(metricName, "[^0-9A-Za-z:]", "_"), "_+", "_"), "^_+|_+$", "");
    }

    private static double ExtractDoubleValue(object obj)
    {
        return obj switch
        {
            null => double.NaN,
            DBNull => double.NaN,
            _ => Convert.ToDouble(obj)
        };
    }

    private void EnrichLabels(Dictionary<string, string> labels, IEnumerable<TimeSeries> metrics)
    {
        if (!labels.Any()) return;

        // The Select is lazy, so each AddRange enumerates it again and every series gets its own
        // new Label objects.
        var extraLabels = labels.Select(x => new Label()
        {
            Name = x.Key,
            Value = x.Value
        });

        foreach (var timeSeries in metrics)
            timeSeries.Labels.AddRange(extraLabels);
    }

    private async Task ThrowExceptionIfInvalidColumns(MetricsProcessorOptions options, ExecuteRawQueryResult queryResult, Stopwatch timer)
    {
        var valueColumn = queryResult.ColumnSchema.SingleOrDefault(x => string.Equals(x.ColumnName, options.ValueColumnName, StringComparison.OrdinalIgnoreCase));

        if (valueColumn is null)
        {
            var errLog = StepLogGenerator.GetStepFail(options, ProcessResponseStepName, timer.Elapsed);
            errLog.AdditionalMessages.Add("error", $"ValueColumn \'{options.ValueColumnName}\' not found in result.");
            // The fail event names the missing column and is sent before throwing, so the caller's
            // filtered catch adds no further events.
            await _eventLogger.SendLog(options, errLog);
            throw new StepFailedException(ProcessResponseStepName);
        }
    }

    private async Task LogBegin(LogOptions options, string stepName)
    {
        var logEvent = StepLogGenerator.GetStepBegin(options, stepName);
        await _eventLogger.SendLog(options, logEvent);
    }

    private async Task LogComplete(LogOptions options, string stepName, TimeSpan stepTimeElapsed)
    {
        var logEvent = StepLogGenerator.GetStepComplete(options, stepName, stepTimeElapsed);
        await _eventLogger.SendLog(options, logEvent);
    }

    private Task LogTraceException(LogOptions options, Exception ex, string stepName)
    {
        // Unlike the other events, this one carries no elapsed time.
        var message = LogExtension.GetMessageForLog(ex, LogLevel.Trace);
        var logEvent = StepLogGenerator.GetStepException(options, stepName, message);
        return _eventLogger.SendLog(options, logEvent);
    }

    private async Task LogException(LogOptions options, Exception ex, string stepName, TimeSpan stepTimeElapsed)
    {
        var message = LogExtension.GetMessageForLog(ex, LogLevel.Error);
        var logEvent = StepLogGenerator.GetStepException(options, stepName, message, stepTimeElapsed);
        await _eventLogger.SendLog(options, logEvent);
    }

    private async Task LogFail(LogOptions options, string stepName, TimeSpan stepTimeElapsed)
    {
        var logEvent = StepLogGenerator.GetStepFail(options, stepName, stepTimeElapsed);
        await _eventLogger.SendLog(options, logEvent);
    }
}
