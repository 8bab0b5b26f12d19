using System.Net;
using System.Net.Sockets;
using CollectorStandIn;

namespace Agent.Plugins.OracleDBRequest.Tests;

/// <summary>
/// One collector stand-in on a free port of 127.0.0.1 for a test class; each test tells its pushes
/// apart by its own stream key.
/// </summary>
public sealed class CollectorFixture : IDisposable
{
    public CollectorServer Server { get; } = new(FreePort());

    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public void Dispose() => Server.Dispose();
}
