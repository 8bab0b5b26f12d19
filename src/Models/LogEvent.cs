using Agent.Plugins.OracleDBRequest.ServiceOptions;
using Microsoft.Extensions.Logging;

namespace Agent.Plugins.OracleDBRequest.Models;

/// <summary>
/// Событие лога задачи, пишется в консоль в виде JSON.
/// </summary>
public class LogEvent
{
    public LogEvent(LogOptions options, string? stepName = null)
    {
        SyncUuid = options.SyncUuid;
        StepName = stepName;
    }

    /// <summary>
    /// Id пачки сообщений запуска задачи.
    /// </summary>
    public Guid SyncUuid { get; }

    /// <summary>
    /// Уровень события.
    /// </summary>
    public LogLevel Level { get; set; }

    /// <summary>
    /// Имя шага задачи.
    /// </summary>
    public string? StepName { get; set; }

    /// <summary>
    /// Начало или окончание шага.
    /// </summary>
    public TaskStepState TaskStepState { get; set; }

    /// <summary>
    /// Сообщения события.
    /// </summary>
    public Dictionary<string, object> AdditionalMessages { get; set; } = new();
}
