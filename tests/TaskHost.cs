using System.Collections.Concurrent;
using Agent.Plugins.OracleDBRequest;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Monq.Plugins.Abstractions;

// RegisterServiceProvider applies the mapping profile to Mapster's process-wide settings, as the
// host does once; test classes run one after another so that no mapping is read while it is applied.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Agent.Plugins.OracleDBRequest.Tests;

/// <summary>
/// Does the host's part for a test: fills a container through the bootstrap, with Settings
/// pointing at the given collector address and the logs kept, resolves the strategy that
/// PluginTask names and runs it.
/// </summary>
public sealed class TaskHost
{
    public ConcurrentQueue<string> Logs { get; } = new();

    public async Task<IDictionary<string, object>> Run(IDictionary<string, object> variables, string collectorAddress)
    {
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["MetricCollectorUrl"] = collectorAddress + "/metrics",
            ["StreamDataCollectorUrl"] = collectorAddress + "/events"
        }).Build();
        var services = new ServiceCollection().AddLogging(logging => logging
            .SetMinimumLevel(LogLevel.Trace)
            .AddProvider(new KeptLoggerProvider(Logs)));
        var bootstrap = new PluginTaskBootstrap();
        bootstrap.RegisterServiceProvider(services, configuration);

        await using var provider = services.BuildServiceProvider();
        await using var scope = provider.CreateAsyncScope();
        var strategy = (IPluginTaskStrategy)scope.ServiceProvider.GetRequiredService(bootstrap.PluginTask.StrategyType);
        return await strategy.Run(variables, new[] { "password" }, CancellationToken.None);
    }

    /// <summary>
    /// A valid task on this machine's PostgreSQL through the Oracle stand-in.
    /// </summary>
    public static Dictionary<string, object> Variables(string query, string sendAs = "Events") => new()
    {
        ["streamKey"] = "test-stream",
        ["streamId"] = 1,
        ["userspaceId"] = 7,
        ["consoleSyncLogLevel"] = "Information",
        ["host"] = "127.0.0.1",
        ["port"] = 5432,
        ["dbName"] = "plugin",
        ["username"] = "plugin",
        ["password"] = "plugin",
        ["query"] = query,
        ["sendAs"] = sendAs,
        ["sendAsEvents"] = new Dictionary<string, object>
        {
            ["batchSize"] = 2,
            ["labels"] = new Dictionary<string, string> { ["env"] = "test" }
        },
        ["sendAsMetrics"] = new Dictionary<string, object>
        {
            ["batchSize"] = 2,
            ["metricNameSuffix"] = "row value",
            ["labels"] = new Dictionary<string, string> { ["env"] = "test" },
            ["tableConversion"] = new Dictionary<string, object>
            {
                ["valueColumn"] = "value",
                ["labelColumns"] = new[] { "name", "value" }
            },
            ["writeTimeout"] = 500,
            ["writeMinBackoff"] = 50,
            ["writeMaxBackoff"] = 100
        }
    };

    private sealed class KeptLoggerProvider(ConcurrentQueue<string> logs) : ILoggerProvider, ILogger
    {
        public ILogger CreateLogger(string categoryName) => this;

        public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;

        public bool IsEnabled(LogLevel logLevel) => true;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter) =>
            logs.Enqueue(formatter(state, exception));

        public void Dispose()
        {
        }
    }
}
