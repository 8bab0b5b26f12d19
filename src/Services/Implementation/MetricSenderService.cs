/*
 * Pushes time series to the metric collector in batches of SendMetricsBatchSize, retrying each
 * batch with growing delays until it succeeds, the write timeout passes or the token is cancelled.
 * PushMetrics wraps this work in begin, completion, exception and failure logs under the step name
 * sendMetrics, and turns any error into StepFailedException. Batches go out in order, and a batch
 * that cannot be sent stops the ones after it.
 */
using System.Diagnostics;
using System.Text.Json;
using Agent.Plugins.OracleDBRequest.Exceptions;
using Agent.Plugins.OracleDBRequest.Extensions;
using Agent.Plugins.OracleDBRequest.HttpServices;
using Agent.Plugins.OracleDBRequest.LogGenerators;
using Agent.Plugins.OracleDBRequest.Models;
using Microsoft.Extensions.Logging;
using Agent.Plugins.OracleDBRequest.ServiceOptions;
using PrometheusGrpc;

namespace Agent.Plugins.OracleDBRequest.Services.Implementation;

/// <summary>
/// Сервис отправки метрик.
/// </summary>
public class MetricSenderService : IMetricSenderService
{
    private const string StepName = "sendMetrics";

    private readonly IMetricCollectorApiHttpService _metricCollectorApiHttpService;

    private readonly IEventLoggerService _eventLogger;

    public MetricSenderService(IMetricCollectorApiHttpService metricCollectorApiHttpService, IEventLoggerService eventLogger)
    {
        _metricCollectorApiHttpService = metricCollectorApiHttpService;
        _eventLogger = eventLogger;
    }

    /// <inheritdoc />
    public async Task PushMetrics(MetricsSenderOptions options, IEnumerable<TimeSeries> metrics)
    {
        var timer = Stopwatch.StartNew();
        try
        {
            await LogBegin(options);
            // The sequence is materialised once so that batches can be cut from it by index with
            // GetRange.
            var metricsList = metrics.ToList();
            await SendMetricsToCollector(options, metricsList);
            await LogComplete(options, timer.Elapsed);
            return;
        }
        catch (Exception ex)
        {
            await LogException(options, ex, timer.Elapsed);
        }

        await LogFail(options, timer.Elapsed);
        throw new StepFailedException(StepName);
    }

    /// <summary>
    /// Отправить метрики в Metric Collector.
    /// </summary>
    /// <param name="options">Параметры сервиса отправки метрик.</param>
    /// <param name="metricsList">Метрики.</param>
    private async Task SendMetricsToCollector(MetricsSenderOptions options, List<TimeSeries> metricsList)
    {
        // Number of batches, rounded up: 2500 series with a batch size of 1000 give 3 pages of
        // 1000, 1000 and 500; an empty list gives zero pages and nothing is sent.
        var pageCount = Math.Ceiling((double)metricsList.Count / options.SendMetricsBatchSize);
        var pageNumber = 0;
        while (pageNumber < pageCount)
        {
            var skip = pageNumber * options.SendMetricsBatchSize;
            // The last page takes only what is left, e.g. on page 2 of that example skip is 2000
            // and take is min(500, 1000) = 500.
            var take = Math.Min(metricsList.Count - skip, options.SendMetricsBatchSize);
            var metricsPart = metricsList.GetRange(skip, take);
            // The timer and backoff restart for each page, so WriteTimeout limits each batch on
            // its own rather than the whole send.
            var timer = Stopwatch.StartNew();
            // The first retry waits WriteMinBackoff; with a minimum of 1 s and a maximum of 5 s
            // the waits run 1, 2, 4, 5, 5 s.
            var delay = options.WriteMinBackoff;
            var sendSuccessful = false;
            Exception? lastException = null;
            while (timer.Elapsed < options.WriteTimeout
                   && !options.CancellationToken.IsCancellationRequested
                   && !sendSuccessful)
            {
                try
                {
                    await _metricCollectorApiHttpService.PushMetrics(options.StreamKey, metricsPart, options.UserspaceId, options.CancellationToken);
                    await LogMetrics(options, metricsPart);

                    sendSuccessful = true;
                }
                catch (Exception ex)
                {
                    lastException = ex;
                    await LogTraceException(options, ex);
                    // Because the wait takes the cancellation token, cancellation during the wait
                    // throws TaskCanceledException out of this catch and ends the retries at once.
                    await Task.Delay(delay, options.CancellationToken);
                    // Задержка между попытками удваивается, но не превышает WriteMaxBackoff
                    delay = (delay * 2) > options.WriteMaxBackoff ? options.WriteMaxBackoff : delay * 2;
                }
            }

            if (!sendSuccessful)
            {
                // If no attempt was made, because the token was already cancelled or WriteTimeout
                // was not positive, there is no last exception and TaskCanceledException is thrown
                // instead.
                throw lastException ?? new TaskCanceledException();
            }

            lastException = null;
            pageNumber++;
        }
    }

    private async Task LogBegin(MetricsSenderOptions options)
    {
        var logEvent = StepLogGenerator.GetStepBegin(options, StepName);
        await _eventLogger.SendLog(options, logEvent);
    }

    private async Task LogComplete(MetricsSenderOptions options, TimeSpan stepTimeElapsed)
    {
        var logEvent = StepLogGenerator.GetStepComplete(options, StepName, stepTimeElapsed);
        await _eventLogger.SendLog(options, logEvent);
    }

    private async Task LogFail(MetricsSenderOptions options, TimeSpan stepTimeElapsed)
    {
        var logEvent = StepLogGenerator.GetStepFail(options, StepName, stepTimeElapsed);
        await _eventLogger.SendLog(options, logEvent);
    }

    private async Task LogException(MetricsSenderOptions options, Exception ex, TimeSpan stepTimeElapsed)
    {
        var messageForLog = LogExtension.GetMessageForLog(ex, LogLevel.Error);
        var logEvent = StepLogGenerator.GetStepException(options, StepName, messageForLog, stepTimeElapsed);
        await _eventLogger.SendLog(options, logEvent);
    }

    private Task LogTraceException(MetricsSenderOptions options, Exception ex)
    {
        var messageForLog = LogExtension.GetMessageForLog(ex, LogLevel.Trace);
        var logEvent = StepLogGenerator.GetStepException(options, StepName, messageForLog);
        return _eventLogger.SendLog(options, logEvent);
    }

    private async Task LogMetrics(MetricsSenderOptions options, IEnumerable<TimeSeries> metrics)
    {
        // Sent series are serialised into the log only when the console level is exactly Trace.
        if (options.ConsoleSyncLogLevel != LogLevel.Trace)
        {
            return;
        }

        var metricsJson = JsonSerializer.Serialize(metrics);
        var logEvent = new LogEvent(options)
        {
            Level = LogLevel.Trace,
            AdditionalMessages = new Dictionary<string, object>
            {
                ["stepName"] = StepName,
                ["message"] = $"Sent metrics: count: {metrics.Count()}, metrics data: {metricsJson}"
            }
        };
        await _eventLogger.SendLog(options, logEvent);
    }
}
