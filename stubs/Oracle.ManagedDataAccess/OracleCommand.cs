// Stand-in for the Oracle driver (no Oracle server can run here): runs the SQL on PostgreSQL.
using Npgsql;

namespace Oracle.ManagedDataAccess.Client;

public class OracleCommand : IAsyncDisposable
{
    private readonly NpgsqlCommand _command;

    public OracleCommand(string commandText, OracleConnection? connection)
    {
        _command = new NpgsqlCommand(commandText, connection?.Inner);
    }

    public async Task<OracleDataReader> ExecuteReaderAsync() => new(await _command.ExecuteReaderAsync());

    public ValueTask DisposeAsync() => _command.DisposeAsync();
}
