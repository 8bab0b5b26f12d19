/*
 * Holds a run's query time and counters and flattens them into a dictionary, the shape the
 * task-complete log takes as its result.
 */
namespace Agent.Plugins.OracleDBRequest.Models;

/// <summary>
/// Итоги выполнения задачи для лога завершения.
/// </summary>
public class TaskResult
{
    public TimeSpan QueryResponseTime { get; set; }

    public int QueryResultRowCount { get; set; }

    public int SentEventsCount { get; set; }

    public int SentMetricsCount { get; set; }

    /// <summary>
    /// The keys come from nameof, so renaming a property also renames its log key.
    /// </summary>
    public Dictionary<string, object> ToDictionary() => new()
    {
        [nameof(QueryResponseTime)] = QueryResponseTime,
        [nameof(QueryResultRowCount)] = QueryResultRowCount,
        [nameof(SentEventsCount)] = SentEventsCount,
        [nameof(SentMetricsCount)] = SentMetricsCount
    };
}
