namespace Agent.Plugins.OracleDBRequest.ServiceOptions;

/// <summary>
/// Настройки сервиса отправки событий
/// </summary>
public class ResourceEventSenderOptions : LogOptions
{
    /// <summary>
    /// Количество событий для отправки за раз
    /// </summary>
    public int SendEventsBatchSize { get; set; }

    /// <summary>
    /// Набор лейблов, которые добавятся к каждой отправке
    /// </summary>
    public Dictionary<string, string> Labels { get; set; } = new();
}
