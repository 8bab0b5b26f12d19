using System.Diagnostics;
using Agent.Plugins.OracleDBRequest.Exceptions;
using CollectorStandIn;
using Npgsql;
using PrometheusGrpc;

namespace Agent.Plugins.OracleDBRequest.Tests;

public class PluginTaskStrategyTests : IClassFixture<CollectorFixture>
{
    /// <summary>
    /// The rows mix a decimal, an integer and a NULL, so they test number handling and null
    /// handling both as events and as metrics.
    /// </summary>
    private const string ThreeRows = "SELECT * FROM (VALUES ('a', 1.5, 'x'), ('b', 2, NULL), ('c', 3, 'z')) AS t(name, value, note)";

    private readonly CollectorServer _collector;
    /// <summary>
    /// xUnit makes a new class instance for each test, so Logs holds only the current test's run.
    /// </summary>
    private readonly TaskHost _host = new();

    public PluginTaskStrategyTests(CollectorFixture fixture)
    {
        _collector = fixture.Server;
    }

    [Fact]
    public async Task RowsGoOutAsEventsInBatchesWithLabels()
    {
        var variables = Variables(ThreeRows);

        await _host.Run(variables, _collector.Address);

        var pushes = _collector.EventsPushes.Where(p => p.StreamKey == Key(variables)).ToList();
        Assert.All(pushes, p => Assert.Equal(7, p.UserspaceId));
        // Three rows are expected as two pushes of 2 and 1 rows. Each push carries a single event
        // whose eventData is the rows of its batch.
        Assert.Equal(new[] { 2, 1 }, pushes.Select(p => p.Events.Single()!["eventData"]!.AsArray().Count));
        Assert.All(pushes, p => Assert.Equal("test", (string?)p.Events.Single()!["labels"]!["env"]));
        var events = pushes.SelectMany(p => p.Events.Single()!["eventData"]!.AsArray()).ToList();
        // Row b keeps its NULL note as JSON null, and its value 2 stays an integer.
        Assert.Equal("""{"name":"b","value":2,"note":null}""", events[1]!.ToJsonString());
        Assert.Equal(1.5m, (decimal)events[0]!["value"]!);
    }

    [Fact]
    public async Task RowsGoOutAsMetricsInTableForm()
    {
        var variables = Variables(ThreeRows, "Metrics");
        // The expected name below shows that this suffix turns into row_value after the
        // oracledb_mon_ prefix.
        Section(variables, "sendAsMetrics")["metricNameSuffix"] = "__row  value %";

        await _host.Run(variables, _collector.Address);

        var pushes = MetricsPushes(variables);
        Assert.Equal(new[] { 2, 1 }, pushes.Select(p => p.Timeseries.Count));
        var series = pushes.SelectMany(p => p.Timeseries).ToList();
        // The third series is row c. After its name come the row's name column and the env label;
        // its note column, z, is not among the labels.
        Assert.Equal(new[] { "__name__=oracledb_mon_row_value", "name=c", "env=test" },
            series[2].Labels.Select(l => $"{l.Name}={l.Value}"));
        // The samples follow row order, and the integer 2 arrives as 2.0.
        Assert.Equal(new[] { 1.5, 2, 3 }, series.Select(s => s.Samples.Single().Value));
    }

    [Fact]
    public async Task OneColumnResultIsTheMetricValue()
    {
        // With a single column, that column's value is used whatever its name is. The only labels
        // are the metric name and the env label.
        var variables = Variables("SELECT 42.5 AS anything", "Metrics");

        await _host.Run(variables, _collector.Address);

        var series = MetricsPushes(variables).Single().Timeseries.Single();
        Assert.Equal(42.5, series.Samples.Single().Value);
        Assert.Equal(new[] { "oracledb_mon_row_value", "test" }, series.Labels.Select(l => l.Value));
    }

    [Fact]
    public async Task QueryResponseTimeIsPushedWithItsLabels()
    {
        // pg_sleep holds the query for at least 200 ms, which gives the response time its lower
        // bound of 0.2. The metric is pushed even though the rows go out as events.
        var variables = Variables("SELECT pg_sleep(0.2), 1 AS value", "Events");
        variables["sendQueryResponseTime"] = true;
        variables["queryResponseTimeMetric"] = new Dictionary<string, object>
        {
            ["labels"] = new Dictionary<string, string> { ["db"] = "plugin" }
        };

        await _host.Run(variables, _collector.Address);

        var series = MetricsPushes(variables).Single().Timeseries.Single();
        // The series carries only the queryResponseTimeMetric labels; the env label is not added.
        Assert.Equal(new[] { "__name__=oracledb_mon_query_response_time", "db=plugin" },
            series.Labels.Select(l => $"{l.Name}={l.Value}"));
        Assert.InRange(series.Samples.Single().Value, 0.2, 5);
    }

    [Fact]
    public async Task MetricBatchSizeAbove1000IsLoweredTo1000()
    {
        // There are 1001 rows, so a cap of 1000 shows up as one push of 1000 series followed by
        // one push of 1.
        var variables = Variables("SELECT g AS value, 'n' || g AS name FROM generate_series(1, 1001) AS g", "Metrics");
        Section(variables, "sendAsMetrics")["batchSize"] = 5000;

        await _host.Run(variables, _collector.Address);

        Assert.Equal(new[] { 1000, 1 }, MetricsPushes(variables).Select(p => p.Timeseries.Count));
        Assert.Contains(_host.Logs, log => log.Contains("has been reset to 1000"));
    }

    [Fact]
    public async Task EmptyQueryFailsValidateParamsBeforeAnyConnection()
    {
        var variables = Variables("");
        // At Trace even the Debug step-begin logs are written, so the absence of any dbConnect log
        // proves that no connection was tried.
        variables["consoleSyncLogLevel"] = "Trace";

        var ex = await Assert.ThrowsAsync<StepFailedException>(() => _host.Run(variables, _collector.Address));

        Assert.Equal("validateParams", ex.StepName);
        Assert.DoesNotContain(_host.Logs, log => log.Contains("\"dbConnect\""));
    }

    [Theory]
    [InlineData("port", 1, "dbConnect", "Connection refused")]
    [InlineData("query", "SELECT * FROM no_such_table", "executeQuery", "does not exist")]
    [InlineData("query", "SELECT 1 AS other, 2 AS columns", "metricsProcessing", "not found in result.")]
    public async Task FailingStepEndsTheTaskWithItsErrorLog(string variable, object value, string step, string why)
    {
        var variables = Variables(ThreeRows, "Metrics");
        // Each case changes a single variable: port 1 is refused, an unknown table fails the
        // query, and columns without the expected ones fail metric processing.
        variables[variable] = value;
        // This is counted before the run, so any connection the failed run leaves open shows up as
        // a difference afterwards.
        var sessions = await OpenSessions();

        var ex = await Assert.ThrowsAsync<StepFailedException>(() => _host.Run(variables, _collector.Address));

        Assert.Equal(step, ex.StepName);
        Assert.Contains(_host.Logs, log => log.Contains("\"error\"") && log.Contains($"\"{step}\"") && log.Contains(why));
        Assert.Empty(MetricsPushes(variables));
        // The task's connection is given back even when a step fails.
        Assert.Equal(sessions, await OpenSessions());
    }

    [Theory]
    [InlineData("Events", "sendEvents")]
    [InlineData("Metrics", "sendMetrics")]
    public async Task UnreachableCollectorFailsTheSendStep(string sendAs, string step)
    {
        var variables = Variables(ThreeRows, sendAs);
        var timer = Stopwatch.StartNew();

        // FreePort frees its port before returning, so nothing listens at this address and each
        // push fails.
        var ex = await Assert.ThrowsAsync<StepFailedException>(() => _host.Run(variables, $"http://127.0.0.1:{CollectorFixture.FreePort()}"));

        Assert.Equal(step, ex.StepName);
        if (step == "sendMetrics")
        {
            // Retried with backoff until the 500 ms write timeout.
            Assert.True(timer.ElapsedMilliseconds >= 500);
            // More than two error logs for sendMetrics mean the push was tried again several
            // times.
            Assert.True(_host.Logs.Count(log => log.Contains("\"sendMetrics\"") && log.Contains("\"error\"")) > 2);
        }
    }

    [Fact]
    public async Task RowWhoseValueIsNotANumberIsLeftOut()
    {
        // The text '1' becomes 1, the text that is not a number drops its row, and NULL becomes
        // NaN.
        var variables = Variables("SELECT * FROM (VALUES ('a', '1'), ('b', 'not a number'), ('c', NULL)) AS t(name, value)", "Metrics");

        await _host.Run(variables, _collector.Address);

        var series = MetricsPushes(variables).SelectMany(p => p.Timeseries).ToList();
        Assert.Equal(new[] { "a", "c" }, series.Select(s => s.Labels.Single(l => l.Name == "name").Value));
        Assert.Equal(1, series[0].Samples.Single().Value);
        Assert.True(double.IsNaN(series[1].Samples.Single().Value));
    }

    [Fact]
    public async Task StepLogsAreWrittenOnlyAtOrAboveTheTaskLevel()
    {
        // Information: step begins are Debug, completions and the task's end Information.
        await _host.Run(Variables(ThreeRows), _collector.Address);

        // Step begins are logged at Debug, which is below the Information level of this run.
        Assert.DoesNotContain(_host.Logs, log => log.Contains("Step executeQuery started."));
        Assert.Contains(_host.Logs, log => log.Contains("Step executeQuery completed."));
        Assert.Contains(_host.Logs, log => log.Contains("Task completed."));
    }

    private static Dictionary<string, object> Variables(string query, string sendAs = "Events")
    {
        // A new GUID key on each call keeps one test's pushes apart from those of the other tests
        // that share the collector.
        var variables = TaskHost.Variables(query, sendAs);
        variables["streamKey"] = Guid.NewGuid().ToString();
        return variables;
    }

    /// <summary>
    /// The server's sessions of the task's user once the pools have closed their idle connections;
    /// a connection that was never given back stays counted.
    /// </summary>
    private static async Task<long> OpenSessions()
    {
        // This reads at most 21 times, 100 ms apart, and returns as soon as the count reaches 0 or
        // on the last read.
        for (var tries = 0; ; tries++)
        {
            // Clearing the pools closes idle pooled connections, so only connections that were
            // never given back stay counted.
            NpgsqlConnection.ClearAllPools();
            // With Pooling=false this counting connection truly closes when disposed, and the
            // query leaves out its own session.
            await using var connection = new NpgsqlConnection("Host=127.0.0.1;Database=plugin;Username=plugin;Password=plugin;Pooling=false");
            await connection.OpenAsync();
            await using var command = new NpgsqlCommand("SELECT count(*) FROM pg_stat_activity WHERE usename = current_user AND pid <> pg_backend_pid()", connection);
            // count(*) gives a bigint, which is why the result is cast to long.
            var count = (long)(await command.ExecuteScalarAsync())!;
            // A closed session leaves pg_stat_activity a moment after its connection is closed.
            if (count == 0 || tries == 20) return count;
            await Task.Delay(100);
        }
    }

    private static string Key(Dictionary<string, object> variables) => (string)variables["streamKey"];

    private static Dictionary<string, object> Section(Dictionary<string, object> variables, string name) =>
        (Dictionary<string, object>)variables[name];

    /// <summary>
    /// Only pushes made with this test's stream key are returned.
    /// </summary>
    private List<WriteRequest> MetricsPushes(Dictionary<string, object> variables) =>
        _collector.MetricsPushes.Where(p => p.StreamKey == Key(variables)).Select(p => p.Request).ToList();
}
