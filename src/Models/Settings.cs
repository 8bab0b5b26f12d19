namespace Agent.Plugins.OracleDBRequest.Models;

/// <summary>
/// Адреса сервисов, в которые задача отправляет данные.
/// </summary>
public class Settings
{
    /// <summary>
    /// Адрес приёма метрик Metric Collector.
    /// </summary>
    public string MetricCollectorUrl { get; set; } = string.Empty;

    /// <summary>
    /// Адрес приёма событий Stream Data Collector.
    /// </summary>
    public string StreamDataCollectorUrl { get; set; } = string.Empty;
}
