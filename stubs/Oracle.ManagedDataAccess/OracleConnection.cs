// Stand-in for the Oracle driver (no Oracle server can run here): opens a real PostgreSQL
// connection to the data source's host, port and database with the same user and password.
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Oracle.ManagedDataAccess.Client;

public class OracleConnection : DbConnection
{
    private string _connectionString = "";

    public OracleConnection(string connectionString)
    {
        ConnectionString = connectionString;
    }

    /// <summary>
    /// The PostgreSQL connection that does the work.
    /// </summary>
    internal NpgsqlConnection Inner { get; private set; } = new();

    public override string ConnectionString
    {
        get => _connectionString;
#pragma warning disable CS8765
        set
#pragma warning restore CS8765
        {
            _connectionString = value ?? "";
            var oracle = new OracleConnectionStringBuilder(_connectionString);
            // host:port/dbName
            var hostPort = oracle.DataSource.Split('/', 2);
            var hostAndPort = hostPort[0].Split(':', 2);
            // Unlike the real driver, which talks to an Oracle server, this stub opens PostgreSQL
            // at the data source's host and port, using 1521 when no port is given.
            Inner = new NpgsqlConnection(new NpgsqlConnectionStringBuilder
            {
                Host = hostAndPort[0],
                Port = hostAndPort.Length > 1 ? int.Parse(hostAndPort[1]) : 1521,
                Database = hostPort.Length > 1 ? hostPort[1] : null,
                Username = oracle.UserID,
                Password = oracle.Password
            }.ConnectionString);
        }
    }

    public override string Database => Inner.Database;

    public override string DataSource => new OracleConnectionStringBuilder(_connectionString).DataSource;

    public override string ServerVersion => Inner.ServerVersion;

    public override ConnectionState State => Inner.State;

    public override Task OpenAsync(CancellationToken cancellationToken) => Inner.OpenAsync(cancellationToken);

    public override void Open() => Inner.Open();

    public override Task CloseAsync() => Inner.CloseAsync();

    public override void Close() => Inner.Close();

    public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);

    protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);

    /// <summary>
    /// This gives an Npgsql command, not the OracleCommand the real driver returns.
    /// </summary>
    protected override DbCommand CreateDbCommand() => Inner.CreateCommand();

    protected override void Dispose(bool disposing)
    {
        if (disposing) Inner.Dispose();
        base.Dispose(disposing);
    }
}
