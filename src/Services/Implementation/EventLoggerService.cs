/*
 * Writes log events as indented JSON through the injected ILogger, dropping events below the level
 * set in the options.
 */
using System.Text.Json;
using Agent.Plugins.OracleDBRequest.Configuration;
using Agent.Plugins.OracleDBRequest.Models;
using Microsoft.Extensions.Logging;
using Agent.Plugins.OracleDBRequest.ServiceOptions;

namespace Agent.Plugins.OracleDBRequest.Services.Implementation;

/// <inheritdoc />
public class EventLoggerService : IEventLoggerService
{
    private readonly ILogger<EventLoggerService> _logger;

    public EventLoggerService(ILogger<EventLoggerService> logger)
    {
        _logger = logger;
    }

    /// <inheritdoc />
    public Task SendLog(LogOptions options, LogEvent logEvent)
    {
        // Logging is synchronous, so the returned task is already complete.
        PushLogEventToConsole(options, logEvent);
        return Task.CompletedTask;
    }

    private void PushLogEventToConsole(LogOptions options, LogEvent logEvent)
    {
        // LogLevel values rise from Trace to Critical, so with ConsoleSyncLogLevel set to
        // Information, Debug and Trace events are dropped while Warning passes.
        if (options.ConsoleSyncLogLevel > logEvent.Level)
        {
            return;
        }

        var serializerOptions = CommonConstants.DefaultJsonSerializerOptions;
        // Each read of the default serializer options gives a new instance, so indented output is
        // set on this one alone.
        serializerOptions.WriteIndented = true;
        var logEventMessage = JsonSerializer.Serialize(logEvent, serializerOptions);
        // Every event that passes is written at Information, whatever its own level.
        _logger.LogInformation(logEventMessage);
    }
}
