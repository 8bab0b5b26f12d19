// Does the plug-in host's part: reads the Settings addresses from appsettings.json and the task's
// variables from the JSON file named on the command line, fills a container through the
// plug-in's bootstrap, resolves the strategy that PluginTask names and runs it.
using System.Text.Json;
using Agent.Plugins.OracleDBRequest;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Monq.Plugins.Abstractions;

if (args.Length != 1)
{
    Console.Error.WriteLine("usage: dotnet run --project example -p:OracleStandIn=true -- <task.json>");
    return 2;
}

var configuration = new ConfigurationBuilder()
    .AddJsonFile(Path.Combine(AppContext.BaseDirectory, "appsettings.json"))
    .Build();
var variables = JsonSerializer.Deserialize<Dictionary<string, object>>(File.ReadAllText(args[0]))!;

var services = new ServiceCollection().AddLogging(logging => logging.AddSimpleConsole().SetMinimumLevel(LogLevel.Trace));
var bootstrap = new PluginTaskBootstrap();
bootstrap.RegisterServiceProvider(services, configuration);

// The outcome is printed after the container is disposed, so that the console logger has
// written every step's log before it.
string outcome;
var exitCode = 0;
await using (var provider = services.BuildServiceProvider())
await using (var scope = provider.CreateAsyncScope())
{
    var strategy = (IPluginTaskStrategy)scope.ServiceProvider.GetRequiredService(bootstrap.PluginTask.StrategyType);
    try
    {
        var result = await strategy.Run(variables, new[] { "password" }, CancellationToken.None);
        outcome = $"Task {bootstrap.PluginTask.Command} returned: {JsonSerializer.Serialize(result)}";
    }
    catch (Exception ex)
    {
        outcome = $"Task {bootstrap.PluginTask.Command} failed: {ex.Message}";
        exitCode = 1;
    }
}

Console.WriteLine(outcome);
return exitCode;
