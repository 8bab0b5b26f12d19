namespace Agent.Plugins.OracleDBRequest.ServiceOptions;

public class MetricsProcessorOptions : LogOptions
{
    /// <summary>
    /// имя колонки SELECT в запросе, значением которой будем заполнять значение метрики в сформированном result
    /// </summary>
    public string ValueColumnName { get; set; } = string.Empty;

    /// <summary>
    /// суффикс названия формируемой метрики, итоговое имя метрики - oracledb_mon_{MetricNameSuffix}, но перед отправкой метрика будет преобразована
    /// в формат принятый по соглашению Prometheus
    /// </summary>
    public string MetricNameSuffix { get; set; } = string.Empty;

    /// <summary>
    /// Result column names to copy into labels, matched case-insensitively; columns not listed are
    /// ignored.
    /// </summary>
    public IEnumerable<string> LabelColumnNames { get; set; } = Enumerable.Empty<string>();
    
    /// <summary>
    /// Набор лейблов которые добавятся к формируемой метрике.
    /// </summary>
    public Dictionary<string, string> Labels { get; set; } = new();
}
