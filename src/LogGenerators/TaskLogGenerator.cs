using Agent.Plugins.OracleDBRequest.Models;
using Agent.Plugins.OracleDBRequest.ServiceOptions;
using Microsoft.Extensions.Logging;

namespace Agent.Plugins.OracleDBRequest.LogGenerators;

/// <summary>
/// Events of the whole task, both at Information: its begin with the parameters and its end with
/// the result.
/// </summary>
public static class TaskLogGenerator
{
    public static LogEvent GetTaskBegin(LogOptions options, object parameters) =>
        new(options)
        {
            Level = LogLevel.Information,
            TaskStepState = TaskStepState.Begin,
            AdditionalMessages = { ["message"] = "Task started.", ["parameters"] = parameters }
        };

    public static LogEvent GetTaskComplete(LogOptions options, Dictionary<string, object> result, TimeSpan taskTimeElapsed) =>
        new(options)
        {
            Level = LogLevel.Information,
            TaskStepState = TaskStepState.End,
            AdditionalMessages =
            {
                ["message"] = "Task completed.",
                ["result"] = result,
                ["taskTimeElapsed"] = taskTimeElapsed
            }
        };
}
