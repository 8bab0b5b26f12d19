/*
 * Checks that a Query with a regex matcher and read hints survives protobuf bytes unchanged and
 * formats as JSON.
 */
using Google.Protobuf;
using PrometheusGrpc;

namespace Agent.Plugins.OracleDBRequest.Tests;

public class PrometheusGrpcTests
{
    [Fact]
    public void QuerySurvivesItsBytesAndPrintsAsJson()
    {
        var query = new Query
        {
            StartTimestampMs = 1000,
            EndTimestampMs = 2000,
            Matchers = { new LabelMatcher { Type = LabelMatcher.Types.Type.Re, Name = "__name__", Value = "oracledb_mon_.*" } },
            Hints = new ReadHints { StepMs = 15000, Func = "rate", Grouping = { "instance" } }
        };

        var parsed = Query.Parser.ParseFrom(query.ToByteArray());

        // Generated messages compare by value, so this covers every field, nested hints included.
        Assert.Equal(query, parsed);
        Assert.Equal("oracledb_mon_.*", parsed.Matchers.Single().Value);
        var json = JsonFormatter.Default.Format(parsed);
        // Protobuf's JSON mapping writes 64-bit integers as quoted strings.
        Assert.Contains("\"startTimestampMs\": \"1000\"", json);
        // Enums are written by name.
        Assert.Contains("\"type\": \"RE\"", json);
        Assert.Contains("\"func\": \"rate\"", json);
    }
}
