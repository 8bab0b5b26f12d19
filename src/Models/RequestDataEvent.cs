using Agent.Plugins.OracleDBRequest.ServiceOptions;

namespace Agent.Plugins.OracleDBRequest.Models;

/// <summary>
/// Одна отправка событий в Stream Data Collector: пачка событий и лейблы.
/// </summary>
public class RequestDataEvent<TResource>
{
    public RequestDataEvent(LogOptions options, IEnumerable<TResource> eventData, Dictionary<string, string> labels)
    {
        SyncUuid = options.SyncUuid;
        EventData = eventData;
        Labels = labels;
    }

    /// <summary>
    /// Id запуска задачи, отправившего события.
    /// </summary>
    public Guid SyncUuid { get; }

    public IEnumerable<TResource> EventData { get; }

    public Dictionary<string, string> Labels { get; }
}
