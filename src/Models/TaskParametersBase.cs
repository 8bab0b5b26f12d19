using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;

namespace Agent.Plugins.OracleDBRequest.Models;

/// <summary>
/// Общие параметры задачи: подключение к БД, поток и настройки логирования.
/// </summary>
public class TaskParametersBase
{
    /// <summary>
    /// Id пачки сообщений, задаётся при каждом запуске задачи.
    /// </summary>
    public Guid SyncUuid { get; set; }

    /// <summary>
    /// Уровень логирования для консольного вывода.
    /// </summary>
    public LogLevel ConsoleSyncLogLevel { get; set; }

    /// <summary>
    /// Ключ потока, в который отправляются данные.
    /// </summary>
    public string StreamKey { get; set; } = string.Empty;

    /// <summary>
    /// Id потока.
    /// </summary>
    public long StreamId { get; set; }

    /// <summary>
    /// Id пространства пользователя.
    /// </summary>
    public long UserspaceId { get; set; }

    /// <summary>
    /// Хост сервера БД.
    /// </summary>
    public string Host { get; set; } = string.Empty;

    /// <summary>
    /// Порт сервера БД.
    /// </summary>
    public int Port { get; set; }

    /// <summary>
    /// Имя пользователя БД.
    /// </summary>
    public string Username { get; set; } = string.Empty;

    /// <summary>
    /// Пароль пользователя БД.
    /// </summary>
    public string Password { get; set; } = string.Empty;

    /// <summary>
    /// Токен отмены задачи, не сериализуется.
    /// </summary>
    [JsonIgnore]
    public CancellationToken CancellationToken { get; set; }
}
