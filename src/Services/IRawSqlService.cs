/*
 * Contract for opening a database connection from RawSqlConnectionOptions. The caller then passes
 * that connection back in to run SQL text.
 */
using Agent.Plugins.OracleDBRequest.Models;
using Agent.Plugins.OracleDBRequest.ServiceOptions;
using System.Data;

namespace Agent.Plugins.OracleDBRequest.Services;

public interface IRawSqlService
{
    Task<IDbConnection> Connect(RawSqlConnectionOptions options);
    Task<ExecuteRawQueryResult> ExecuteQuery(LogOptions options, IDbConnection connection, string sqlQuery);
}
