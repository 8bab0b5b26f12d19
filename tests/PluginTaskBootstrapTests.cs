/*
 * Checks that the bootstrap offers the oracleDbSqlRequest command with a non-blank name and the
 * strategy type, and that the services it registers can build that strategy inside a scope.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Agent.Plugins.OracleDBRequest.Tests;

public class PluginTaskBootstrapTests
{
    [Fact]
    public void TaskRegistersWithTheHost()
    {
        var bootstrap = new PluginTaskBootstrap();
        var services = new ServiceCollection().AddLogging();

        bootstrap.RegisterServiceProvider(services, new ConfigurationBuilder().Build());

        Assert.Equal("oracleDbSqlRequest", bootstrap.PluginTask.Command);
        Assert.False(string.IsNullOrWhiteSpace(bootstrap.PluginTask.Name));
        Assert.Equal(typeof(PluginTaskStrategy), bootstrap.PluginTask.StrategyType);
        // ValidateScopes makes the provider throw when a scoped service is taken from the root, so
        // the strategy is resolved through a scope as the host would.
        using var provider = services.BuildServiceProvider(new ServiceProviderOptions { ValidateScopes = true });
        using var scope = provider.CreateScope();
        Assert.IsType<PluginTaskStrategy>(scope.ServiceProvider.GetRequiredService(bootstrap.PluginTask.StrategyType));
    }
}
