/*
 * Turns each query result row into a JSON object keyed by column name, ready to be sent as an
 * event. Step begin, completion and failure are reported through IEventLoggerService under the
 * step name eventsProcessing. A row that fails to convert is skipped, while a failure outside the
 * row loop is logged and turned into StepFailedException.
 */
using System.Diagnostics;
using System.Text.Json.Nodes;
using Agent.Plugins.OracleDBRequest.Exceptions;
using Agent.Plugins.OracleDBRequest.Extensions;
using Agent.Plugins.OracleDBRequest.LogGenerators;
using Agent.Plugins.OracleDBRequest.Models;
using Agent.Plugins.OracleDBRequest.ServiceOptions;
using Microsoft.Extensions.Logging;

namespace Agent.Plugins.OracleDBRequest.Services.Implementation;

/// <summary>
/// Сервис обработки запроса в формат Events.
/// </summary>
public class EventProcessorService : IEventProcessorService
{
    private const string ProcessStepName = "eventsProcessing";

    private readonly IEventLoggerService _eventLogger;

    public EventProcessorService(IEventLoggerService eventLogger)
    {
        _eventLogger = eventLogger;
    }

    /// <inheritdoc />
    public async Task<IEnumerable<object>> Process(
        LogOptions options,
        ExecuteRawQueryResult queryResult)
    {
        var timer = Stopwatch.StartNew();
        try
        {
            await LogBegin(options, ProcessStepName);
            var columns = queryResult.ColumnSchema.ToList();
            // The capacity is set to the row count, the most objects the list can receive, since
            // failed rows add nothing.
            var jsons = new List<JsonObject>(queryResult.Result.Count());
            foreach (var row in queryResult.Result)
            {
                try
                {
                    var rawData = row.ToArray();
                    var json = new JsonObject();
                    // Values are paired with columns by position; a row shorter than the column
                    // list throws here and is skipped by the catch below.
                    for (var j = 0; j < columns.Count; j++)
                    {
                        // A DBNull becomes a JSON null, so an empty column still appears as a key,
                        // with null as its value.
                        var value = rawData[j] is DBNull
                            ? null
                            : JsonValue.Create(rawData[j]);
                        // JsonObject.Add throws on a duplicate key, so a result with two columns
                        // of the same name makes every row fail and be skipped.
                        json.Add(columns[j].ColumnName, value);
                    }

                    jsons.Add(json);
                }
                catch (Exception ex)
                {
                    // A skipped row is reported only when the console log level is exactly Trace;
                    // at any other level it is dropped with no log entry.
                    if (options.ConsoleSyncLogLevel == LogLevel.Trace)
                    {
                        await LogTraceException(options, ex, ProcessStepName);
                    }
                }
            }

            await LogComplete(options, ProcessStepName, timer.Elapsed);
            // The list holds only converted rows, so its count can be below the query's row count.
            return jsons;
        }
        catch (Exception ex)
        {
            await LogException(options, ex, ProcessStepName, timer.Elapsed);
        }

        // Reached only through the outer catch: the error is logged first, then the step failure,
        // and the caller receives StepFailedException.
        await LogFail(options, ProcessStepName, timer.Elapsed);
        throw new StepFailedException(ProcessStepName);
    }

    private Task LogBegin(LogOptions options, string stepName)
    {
        var logEvent = StepLogGenerator.GetStepBegin(options, stepName);
        return _eventLogger.SendLog(options, logEvent);
    }

    private Task LogComplete(LogOptions options, string stepName, TimeSpan stepTimeElapsed)
    {
        var logEvent = StepLogGenerator.GetStepComplete(options, stepName, stepTimeElapsed);
        return _eventLogger.SendLog(options, logEvent);
    }

    private Task LogTraceException(LogOptions options, Exception ex, string stepName)
    {
        var messageForLog = LogExtension.GetMessageForLog(ex, LogLevel.Trace);
        var logEvent = StepLogGenerator.GetStepException(options, stepName, messageForLog);
        return _eventLogger.SendLog(options, logEvent);
    }

    private Task LogException(LogOptions options, Exception ex, string stepName, TimeSpan stepTimeElapsed)
    {
        var messageForLog = LogExtension.GetMessageForLog(ex, LogLevel.Error);
        var logEvent = StepLogGenerator.GetStepException(options, stepName, messageForLog, stepTimeElapsed);
        return _eventLogger.SendLog(options, logEvent);
    }

    private Task LogFail(LogOptions options, string stepName, TimeSpan stepTimeElapsed)
    {
        var logEvent = StepLogGenerator.GetStepFail(options, stepName, stepTimeElapsed);
        return _eventLogger.SendLog(options, logEvent);
    }
}
