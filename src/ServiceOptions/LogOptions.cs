using Microsoft.Extensions.Logging;

namespace Agent.Plugins.OracleDBRequest.ServiceOptions;

/// <summary>
/// Настройки сервиса логера
/// </summary>
public class LogOptions
{
    /// <summary>
    /// Id пачки сообщений, для отслеживания в логер-сервисе
    /// </summary>
    public Guid SyncUuid { get; set; } = Guid.Empty;

    /// <summary>
    /// Уровень алертера для консольного вывода
    /// </summary>
    public LogLevel ConsoleSyncLogLevel { get; set; } = LogLevel.None;

    /// <summary>
    /// Ключ сервиса для логгирования
    /// </summary>
    public string StreamKey { get; set; } = string.Empty;

    /// <summary>
    /// Id User для HTTP-сервиса, все каналы фильтруются по данному полю в базе данных
    /// </summary>
    public long UserspaceId { get; set; } = -1;

    /// <summary>
    /// Токен отмены асинхронной задачи
    /// </summary>
    public CancellationToken CancellationToken { get; set; } = CancellationToken.None;
}
