using Agent.Plugins.OracleDBRequest.Exceptions;

namespace Agent.Plugins.OracleDBRequest.Tests;

public class PluginTaskStrategyTests
{
    [Fact]
    public async Task EmptyQueryFailsValidateParamsBeforeAnyConnection()
    {
        var host = new TaskHost();
        var variables = TaskHost.Variables(query: "");
        variables["consoleSyncLogLevel"] = "Trace";

        var ex = await Assert.ThrowsAsync<StepFailedException>(() => host.Run(variables, "http://127.0.0.1:9"));

        Assert.Equal("validateParams", ex.StepName);
        Assert.DoesNotContain(host.Logs, log => log.Contains("\"dbConnect\""));
    }
}
