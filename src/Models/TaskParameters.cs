namespace Agent.Plugins.OracleDBRequest.Models;

/// <summary>
/// Параметры задачи запроса к Oracle DB. Секции создаются сразу, чтобы пропущенная секция
/// доходила до валидатора.
/// </summary>
public class TaskParameters : TaskParametersBase
{
    /// <summary>
    /// Имя БД (сервис Oracle).
    /// </summary>
    public string DbName { get; set; } = string.Empty;

    /// <summary>
    /// SQL запрос.
    /// </summary>
    public string Query { get; set; } = string.Empty;

    /// <summary>
    /// Куда отправлять строки результата: события или метрики.
    /// </summary>
    public SendAsModes SendAs { get; set; }

    /// <summary>
    /// Отправлять ли время выполнения запроса метрикой.
    /// </summary>
    public bool SendQueryResponseTime { get; set; }

    public SendAsEventsParameters SendAsEvents { get; set; } = new();

    public SendAsMetricsParameters SendAsMetrics { get; set; } = new();

    public QueryResponseTimeMetricParameters QueryResponseTimeMetric { get; set; } = new();
}

/// <summary>
/// Отправка строк событиями.
/// </summary>
public class SendAsEventsParameters
{
    /// <summary>
    /// Количество событий за одну отправку.
    /// </summary>
    public int BatchSize { get; set; }

    /// <summary>
    /// Лейблы, добавляемые к каждой отправке.
    /// </summary>
    public Dictionary<string, string> Labels { get; set; } = new();
}

/// <summary>
/// Отправка строк метриками.
/// </summary>
public class SendAsMetricsParameters
{
    /// <summary>
    /// Количество метрик за одну отправку.
    /// </summary>
    public int BatchSize { get; set; }

    /// <summary>
    /// Суффикс имени метрики: oracledb_mon_{MetricNameSuffix}.
    /// </summary>
    public string MetricNameSuffix { get; set; } = string.Empty;

    /// <summary>
    /// Лейблы, добавляемые к каждой метрике.
    /// </summary>
    public Dictionary<string, string> Labels { get; set; } = new();

    public TableConversionParameters TableConversion { get; set; } = new();

    /// <summary>
    /// Таймаут отправки одной пачки, в миллисекундах.
    /// </summary>
    public int WriteTimeout { get; set; } = 10000;

    /// <summary>
    /// Минимальная задержка между попытками, в миллисекундах.
    /// </summary>
    public int WriteMinBackoff { get; set; } = 100;

    /// <summary>
    /// Максимальная задержка между попытками, в миллисекундах.
    /// </summary>
    public int WriteMaxBackoff { get; set; } = 1000;
}

/// <summary>
/// Преобразование таблицы результата в метрики.
/// </summary>
public class TableConversionParameters
{
    /// <summary>
    /// Колонка со значением метрики.
    /// </summary>
    public string ValueColumn { get; set; } = string.Empty;

    /// <summary>
    /// Колонки, значения которых становятся лейблами.
    /// </summary>
    public List<string> LabelColumns { get; set; } = new();
}

/// <summary>
/// Метрика времени выполнения запроса.
/// </summary>
public class QueryResponseTimeMetricParameters
{
    /// <summary>
    /// Лейблы метрики времени выполнения запроса.
    /// </summary>
    public Dictionary<string, string> Labels { get; set; } = new();
}
