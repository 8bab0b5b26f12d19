/*
 * Builds the LogEvent objects for one task step. Each is tagged with the run's SyncUuid from the
 * options and the step name, and carries a level, a begin/end state and a "message" entry. The
 * completion, the fail and the timed exception events also carry a "stepTimeElapsed" entry.
 */
using Agent.Plugins.OracleDBRequest.Models;
using Agent.Plugins.OracleDBRequest.ServiceOptions;
using Microsoft.Extensions.Logging;

namespace Agent.Plugins.OracleDBRequest.LogGenerators;

/// <summary>
/// Events of a task step: its begin (Debug), its completion (Information), and an exception or a
/// fail (Error).
/// </summary>
public static class StepLogGenerator
{
    public static LogEvent GetStepBegin(LogOptions options, string stepName) =>
        Create(options, stepName, LogLevel.Debug, TaskStepState.Begin, $"Step {stepName} started.");

    public static LogEvent GetStepComplete(LogOptions options, string stepName, TimeSpan stepTimeElapsed) =>
        WithElapsed(Create(options, stepName, LogLevel.Information, TaskStepState.End, $"Step {stepName} completed."), stepTimeElapsed);

    /// <summary>
    /// An exception event has state None, so it marks neither a begin nor an end; the caller's
    /// message is stored as given.
    /// </summary>
    public static LogEvent GetStepException(LogOptions options, string stepName, string message) =>
        Create(options, stepName, LogLevel.Error, TaskStepState.None, message);

    /// <summary>
    /// Reuses the untimed overload, then adds the elapsed time to that same instance.
    /// </summary>
    public static LogEvent GetStepException(LogOptions options, string stepName, string message, TimeSpan stepTimeElapsed) =>
        WithElapsed(GetStepException(options, stepName, message), stepTimeElapsed);

    public static LogEvent GetStepFail(LogOptions options, string stepName, TimeSpan stepTimeElapsed) =>
        WithElapsed(Create(options, stepName, LogLevel.Error, TaskStepState.End, $"Step {stepName} failed."), stepTimeElapsed);

    /// <summary>
    /// The one place that builds an event, so every event gets the same "message" key.
    /// </summary>
    private static LogEvent Create(LogOptions options, string stepName, LogLevel level, TaskStepState state, string message) =>
        new(options, stepName)
        {
            Level = level,
            TaskStepState = state,
            AdditionalMessages = { ["message"] = message }
        };

    /// <summary>
    /// Changes the event in place and returns it, so it can wrap Create inline; the indexer
    /// overwrites any earlier stepTimeElapsed value.
    /// </summary>
    private static LogEvent WithElapsed(LogEvent logEvent, TimeSpan stepTimeElapsed)
    {
        logEvent.AdditionalMessages["stepTimeElapsed"] = stepTimeElapsed;
        return logEvent;
    }
}
