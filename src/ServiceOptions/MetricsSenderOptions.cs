namespace Agent.Plugins.OracleDBRequest.ServiceOptions;

/// <summary>
/// Настройки для сервиса отправки метрик
/// </summary>
public class MetricsSenderOptions : LogOptions
{
    /// <summary>
    /// Количество метрик для отправки за раз
    /// </summary>
    public int SendMetricsBatchSize { get; set; }

    /// <summary>
    /// Таймаут WriteAsync
    /// </summary>
    public TimeSpan WriteTimeout { get; set; }

    /// <summary>
    /// Минимальное время ретрая WriteAsync
    /// </summary>
    public TimeSpan WriteMinBackoff { get; set; }

    /// <summary>
    /// Максимальное время ретрая WriteAsync
    /// </summary>
    public TimeSpan WriteMaxBackoff { get; set; }
}
