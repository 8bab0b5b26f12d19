// Stand-in for the Oracle driver (no Oracle server can run here): reads PostgreSQL's rows.
using System.Collections.ObjectModel;
using System.Data.Common;
using Npgsql;

namespace Oracle.ManagedDataAccess.Client;

public class OracleDataReader : IAsyncDisposable
{
    private readonly NpgsqlDataReader _reader;

    internal OracleDataReader(NpgsqlDataReader reader)
    {
        _reader = reader;
    }

    public int FieldCount => _reader.FieldCount;

    public Task<ReadOnlyCollection<DbColumn>> GetColumnSchemaAsync() => _reader.GetColumnSchemaAsync();

    public Task<bool> ReadAsync() => _reader.ReadAsync();

    public int GetValues(object[] values) => _reader.GetValues(values);

    public ValueTask DisposeAsync() => _reader.DisposeAsync();
}
