using System.Data.Common;

namespace Agent.Plugins.OracleDBRequest.Models;

/// <summary>
/// Результат SQL запроса, прочитанный целиком.
/// </summary>
public class ExecuteRawQueryResult
{
    /// <summary>
    /// Строки результата, значения в порядке колонок.
    /// </summary>
    public IEnumerable<object[]> Result { get; set; } = Enumerable.Empty<object[]>();

    /// <summary>
    /// Колонки результата.
    /// </summary>
    public IEnumerable<DbColumn> ColumnSchema { get; set; } = Enumerable.Empty<DbColumn>();

    /// <summary>
    /// Время выполнения запроса и чтения строк.
    /// </summary>
    public TimeSpan ResponseTime { get; set; }
}
