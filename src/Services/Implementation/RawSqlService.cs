/*
 * Opens Oracle connections from host, port, database name and credentials, and runs a raw SQL
 * query into a fully buffered result holding column schema, one value array per row and the
 * measured response time. Both operations send begin and complete events; on any exception they
 * log it, send a fail event and throw StepFailedException with the step name, without the original
 * exception attached.
 */
using Agent.Plugins.OracleDBRequest.Configuration;
using Agent.Plugins.OracleDBRequest.Exceptions;
using Agent.Plugins.OracleDBRequest.Extensions;
using Agent.Plugins.OracleDBRequest.LogGenerators;
using Agent.Plugins.OracleDBRequest.Models;
using Agent.Plugins.OracleDBRequest.ServiceOptions;
using Microsoft.Extensions.Logging;
using System.Diagnostics;
using System.Data;
using Oracle.ManagedDataAccess.Client;
using System.Data.Common;

namespace Agent.Plugins.OracleDBRequest.Services.Implementation;

public class RawSqlService : IRawSqlService
{
    private const string ConnectStepName = "dbConnect";
    private const string ExecuteQueryStepName = "executeQuery";

    private readonly IEventLoggerService _eventLogger;

    public RawSqlService(IEventLoggerService eventLogger)
    {
        _eventLogger = eventLogger;
    }

    /// <inheritdoc/>
    public async Task<IDbConnection> Connect(RawSqlConnectionOptions options)
    {
        var timer = Stopwatch.StartNew();
        // Declared outside the try so the catch can dispose a connection that was created but
        // failed to open.
        OracleConnection? connection = null;

        try
        {
            await LogBegin(options, ConnectStepName);

            var connectionString = GetConnectionString(options);
            connection = new OracleConnection(connectionString);

            await connection.OpenAsync(options.CancellationToken);

            await LogComplete(options, ConnectStepName, timer.Elapsed);

            // The open connection passes to the caller, who is responsible for disposing it.
            return connection;
        }
        catch (Exception ex)
        {
            connection?.Dispose();
            await LogException(options, ex, ConnectStepName, timer.Elapsed);
        }

        await LogFail(options, ConnectStepName, timer.Elapsed);
        throw new StepFailedException(ConnectStepName);
    }

    /// <inheritdoc/>
    public async Task<ExecuteRawQueryResult> ExecuteQuery(LogOptions options, IDbConnection connection, string sqlQuery)
    {
        var timer = Stopwatch.StartNew();

        try
        {
            await LogBegin(options, ExecuteQueryStepName);

            var rows = new List<object[]>();
            var result = new ExecuteRawQueryResult { Result = rows };

            // Separate from the step timer, this measures only running the command and reading
            // every row, and becomes ResponseTime.
            var queryTimer = Stopwatch.StartNew();

            // The connection is expected to be the open OracleConnection returned by Connect.
            await using var cmd = new OracleCommand(sqlQuery, connection as OracleConnection);
            await using (OracleDataReader reader = await cmd.ExecuteReaderAsync())
            {
                // The schema is read before the rows, so ColumnSchema lines up index for index
                // with each row array.
                result.ColumnSchema = await reader.GetColumnSchemaAsync();
                var fieldCount = reader.FieldCount;
                while (await reader.ReadAsync())
                {
                    // A fresh array per row is needed because rows keeps every array; reusing one
                    // would leave all rows holding the last row's values.
                    var rowValues = new object[fieldCount];

                    reader.GetValues(rowValues);
                    rows.Add(rowValues);
                }
            }

            result.ResponseTime = queryTimer.Elapsed;

            await LogComplete(options, ExecuteQueryStepName, timer.Elapsed);

            return result;
        }
        catch (Exception ex)
        {
            await LogException(options, ex, ExecuteQueryStepName, timer.Elapsed);
        }

        await LogFail(options, ExecuteQueryStepName, timer.Elapsed);
        throw new StepFailedException(ExecuteQueryStepName);
    }

    private async Task LogBegin(LogOptions options, string stepName)
    {
        var logEvent = StepLogGenerator.GetStepBegin(options, stepName);
        await _eventLogger.SendLog(options, logEvent);
    }

    private async Task LogComplete(LogOptions options, string stepName, TimeSpan stepTimeElapsed)
    {
        var logEvent = StepLogGenerator.GetStepComplete(options, stepName, stepTimeElapsed);
        await _eventLogger.SendLog(options, logEvent);
    }

    private async Task LogException(LogOptions options, Exception ex, string stepName, TimeSpan stepTimeElapsed)
    {
        var message = LogExtension.GetMessageForLog(ex, LogLevel.Error);
        var logEvent = StepLogGenerator.GetStepException(options, stepName, message, stepTimeElapsed);
        await _eventLogger.SendLog(options, logEvent);
    }

    private async Task LogFail(LogOptions options, string stepName, TimeSpan stepTimeElapsed)
    {
        var logEvent = StepLogGenerator.GetStepFail(options, stepName, stepTimeElapsed);
        await _eventLogger.SendLog(options, logEvent);
    }

    private static string GetConnectionString(RawSqlConnectionOptions options)
    {
        return new OracleConnectionStringBuilder
        {
            DataSource = $"{options.Host}:{options.Port}/{options.DbName}",
            UserID = options.Username,
            Password = options.Password,
            ValidateConnection = true
        }.ConnectionString;
    }
}
