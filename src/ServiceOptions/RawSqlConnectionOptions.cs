/*
 * Holds the host, port, database name, user and password for the database connection, plus the
 * inherited LogOptions settings; strings start empty and Port starts at 0.
 */
namespace Agent.Plugins.OracleDBRequest.ServiceOptions;

/// <summary>
/// Настройки подключения к Oracle DB
/// </summary>
public class RawSqlConnectionOptions : LogOptions
{
    public string Host { get; set; } = string.Empty;

    public int Port { get; set; }

    public string DbName { get; set; } = string.Empty;

    public string Username { get; set; } = string.Empty;

    public string Password { get; set; } = string.Empty;
}
