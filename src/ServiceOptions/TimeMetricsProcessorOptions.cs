namespace Agent.Plugins.OracleDBRequest.ServiceOptions;

/// <summary>
/// Настройки формирования метрики времени выполнения запроса
/// </summary>
public class TimeMetricsProcessorOptions : LogOptions
{
    /// <summary>
    /// Набор лейблов которые добавятся к метрике
    /// </summary>
    public Dictionary<string, string> Labels { get; set; } = new();
}
