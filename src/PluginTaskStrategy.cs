/*
 * Runs one task end to end: converts the incoming variables into TaskParameters, caps the metric
 * batch size, logs the start, validates, connects through IRawSqlService and runs the configured
 * query. After closing the connection it may push the query response time as a metric. It then
 * uses SendAs to choose between turning the rows into events for IResourceEventSender or into
 * metrics for IMetricSenderService. Every options object handed to a service is mapped from the
 * same TaskParameters with Mapster, and the counts gathered in TaskResult go into the completion
 * log.
 */
using System.Diagnostics;
using Agent.Plugins.OracleDBRequest.Extensions;
using Agent.Plugins.OracleDBRequest.LogGenerators;
using Agent.Plugins.OracleDBRequest.Models;
using Agent.Plugins.OracleDBRequest.Services;
using Mapster;
using Microsoft.Extensions.Logging;
using Monq.Plugins.Abstractions;
using Monq.Plugins.Abstractions.Extensions;
using System.Data.Common;
using Agent.Plugins.OracleDBRequest.ServiceOptions;
using Oracle.ManagedDataAccess.Client;

namespace Agent.Plugins.OracleDBRequest;

/// <summary>
/// Стратегия - плагин.
/// </summary>
public class PluginTaskStrategy : IPluginTaskStrategy
{
    private readonly IRawSqlService _sqlService;

    private readonly IEventLoggerService _eventLogger;

    private readonly ITaskParametersService _taskParametersService;

    private readonly IEventProcessorService _eventProcessorService;

    private readonly IMetricSenderService _metricSenderService;

    private readonly IMetricsProcessorService _metricsProcessorService;

    private readonly IResourceEventSender _resourceEventSender;

    public PluginTaskStrategy(IEventLoggerService eventLogger,
        ITaskParametersService taskParametersService,
        IEventProcessorService eventProcessorService,
        IMetricSenderService metricSenderService,
        IMetricsProcessorService metricsProcessorService,
        IResourceEventSender resourceEventSender,
        IRawSqlService sqlService)
    {
        _sqlService = sqlService;
        _eventLogger = eventLogger;
        _taskParametersService = taskParametersService;
        _metricSenderService = metricSenderService;
        _metricsProcessorService = metricsProcessorService;
        _eventProcessorService = eventProcessorService;
        _resourceEventSender = resourceEventSender;
    }

    /// <inheritdoc />
    public async Task<IDictionary<string, object>> Run(IDictionary<string, object> variables,
        IEnumerable<string> securedVariables,
        CancellationToken cancellationToken)
    {
        // Started before parsing, so the elapsed time in the completion log covers validation,
        // connecting, querying and sending.
        var timer = Stopwatch.StartNew();

        // Конвертация полученных параметров задачи в параметры нашей задачи
        var taskParameters = variables.ToObject<TaskParameters>()!;

        // Both are set before the first Adapt call because Adapt copies values when it runs. The
        // fresh Guid gives each run its own sync id, and the token reaches every options object
        // mapped afterwards.
        taskParameters.SyncUuid = Guid.NewGuid();
        taskParameters.CancellationToken = cancellationToken;

        var logOptions = taskParameters.Adapt<LogOptions>();

        var taskResult = new TaskResult();

        // Caps the metric batch size, e.g. 5000 becomes 1000 with an Information log. Validation
        // and the later Adapt calls therefore see the capped value, while logOptions was already
        // mapped above.
        if (taskParameters.SendAsMetrics.BatchSize > 1000)
        {
            taskParameters.SendAsMetrics.BatchSize = 1000;
            var logEvent = new LogEvent(logOptions)
            {
                Level = LogLevel.Information,
                AdditionalMessages = new Dictionary<string, object>
                {
                    ["message"] = $"The parameter {nameof(taskParameters.SendAsMetrics.BatchSize)} has been reset to {taskParameters.SendAsMetrics.BatchSize}. Details: max value exceeded."
                }
            };
            await _eventLogger.SendLog(logOptions, logEvent);
        }

        var logEventTaskBegin = TaskLogGenerator.GetTaskBegin(logOptions, taskParameters.GetParametersToLog());
        await _eventLogger.SendLog(logOptions, logEventTaskBegin);

        await _taskParametersService.ValidateTaskParameters(logOptions, taskParameters, variables);

        var sqlConnectionOptions = taskParameters.Adapt<RawSqlConnectionOptions>();
        using var connection = await _sqlService.Connect(sqlConnectionOptions);

        var queryResult = await _sqlService.ExecuteQuery(logOptions, connection, taskParameters.Query);
        taskResult.QueryResponseTime = queryResult.ResponseTime;
        // The row count comes from the raw query result, before event conversion skips any failing
        // rows, so it can exceed SentEventsCount.
        taskResult.QueryResultRowCount = queryResult.Result.Count();

        // The connection is closed here only when it is an OracleConnection; any connection is
        // disposed when Run ends, whether a step failed or not.
        if (connection is OracleConnection oracleConnection)
        {
            await oracleConnection.CloseAsync();
            await LogConnectionClose(logOptions);
        }

        // The response time metric is pushed whatever the SendAs mode. It goes through
        // PushMetrics, whose failure throws StepFailedException and stops the run before any query
        // results are sent.
        if (taskParameters.SendQueryResponseTime)
        {
            await SendQueryResponseTime(taskParameters, queryResult.ResponseTime);
        }

        // Any SendAs value other than Events or Metrics throws NotSupportedException after the
        // query has already run, and no completion log is written.
        switch (taskParameters.SendAs)
        {
            case SendAsModes.Events:
                await ProcessAsEvents(taskParameters, queryResult, taskResult);
                break;
            case SendAsModes.Metrics:
                await ProcessAsMetrics(taskParameters, queryResult, taskResult);
                break;
            default:
                throw new NotSupportedException();
        }

        await LogComplete(logOptions, taskResult, timer.Elapsed);

        // The task returns no output variables; its results leave only as sent events or metrics
        // and as log entries.
        return new Dictionary<string, object>();
    }

    /// <summary>
    /// Debug-level notice, sent only after Run has explicitly closed an OracleConnection.
    /// </summary>
    private async Task LogConnectionClose(LogOptions logOptions)
    {
        var logEvent = new LogEvent(logOptions)
        {
            Level = LogLevel.Debug,
            AdditionalMessages = new Dictionary<string, object>()
            {
                { "message", "OracleSQL DB connection closed." }
            }
        };

        await _eventLogger.SendLog(logOptions, logEvent);
    }

    /// <summary>
    /// Отправка скорости выполнения запроса.
    /// </summary>
    /// <param name="taskParameters">Параметры задачи.</param>
    /// <param name="responseTime">Продолжительность выполнения запроса.</param>
    private async Task SendQueryResponseTime(TaskParameters taskParameters, TimeSpan responseTime)
    {
        // Two option objects are mapped from the same parameters: one shapes the single response
        // time series, the other tells the sender where to push it.
        var timeMetricsProcessorOptions = taskParameters.Adapt<TimeMetricsProcessorOptions>();
        var responseTimeMetric = await _metricsProcessorService.CreateResponseTimeMetric(timeMetricsProcessorOptions, responseTime);
        var metricsSenderOptions = taskParameters.Adapt<MetricsSenderOptions>();
        await _metricSenderService.PushMetrics(metricsSenderOptions, new[]
        {
            responseTimeMetric
        });
    }

    /// <summary>
    /// Converts rows to JSON objects, sends them as resource events and records how many objects
    /// were handed to the sender; rows that failed conversion are not counted.
    /// </summary>
    private async Task ProcessAsEvents(TaskParameters taskParameters, ExecuteRawQueryResult queryResult, TaskResult taskResult)
    {
        // Обработка результатов SQL запроса
        var logOptions = taskParameters.Adapt<LogOptions>();
        var requestData = await _eventProcessorService.Process(logOptions, queryResult);
        var reSenderOptions = taskParameters.Adapt<ResourceEventSenderOptions>();
        await _resourceEventSender.SendResourceEvents(reSenderOptions, requestData);
        taskResult.SentEventsCount = requestData.Count();
    }

    /// <summary>
    /// Builds time series from the rows, pushes them in batches and records how many series were
    /// built.
    /// </summary>
    private async Task ProcessAsMetrics(TaskParameters taskParameters, ExecuteRawQueryResult queryResult, TaskResult taskResult)
    {
        // Обработка результатов SQL запроса
        var mpOptions = taskParameters.Adapt<MetricsProcessorOptions>();
        var metrics = await _metricsProcessorService.CreateMetrics(mpOptions, queryResult);
        var msOptions = taskParameters.Adapt<MetricsSenderOptions>();
        await _metricSenderService.PushMetrics(msOptions, metrics);
        taskResult.SentMetricsCount = metrics.Count();
    }

    /// <summary>
    /// Логирование завершения задачи.
    /// </summary>
    /// <param name="logOptions">Параметры логирования.</param>
    /// <param name="taskResult">Результат задачи.</param>
    /// <param name="taskTimeElapsed">Длительность выполненияя задачи.</param>
    private async Task LogComplete(LogOptions logOptions, TaskResult taskResult, TimeSpan taskTimeElapsed)
    {
        // The completion log carries the counters and query response time from TaskResult
        // alongside the total run time.
        var logEvent = TaskLogGenerator.GetTaskComplete(logOptions, taskResult.ToDictionary(), taskTimeElapsed);
        await _eventLogger.SendLog(logOptions, logEvent);
    }
}
