// Stand-in for the Oracle driver (no Oracle server can run here): a connection string of the
// members the task sets.
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client;

public class OracleConnectionStringBuilder : DbConnectionStringBuilder
{
    public OracleConnectionStringBuilder()
    {
    }

    public OracleConnectionStringBuilder(string connectionString)
    {
        ConnectionString = connectionString;
    }

    /// <summary>
    /// The server as host:port/serviceName.
    /// </summary>
    public string DataSource
    {
        get => Get("Data Source");
        set => this["Data Source"] = value;
    }

    public string UserID
    {
        get => Get("User Id");
        set => this["User Id"] = value;
    }

    public string Password
    {
        get => Get("Password");
        set => this["Password"] = value;
    }

    public bool ValidateConnection
    {
        get => bool.TryParse(Get("Validate Connection"), out var value) && value;
        set => this["Validate Connection"] = value;
    }

    private string Get(string keyword) => TryGetValue(keyword, out var value) ? Convert.ToString(value) ?? "" : "";
}
