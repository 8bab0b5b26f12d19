// Stand-in for the metric collector and the stream data collector (servers that can't be had
// here). It accepts the two pushes that the task's HttpServices send: POST /metrics with a protobuf
// WriteRequest and POST /events with a JSON list of events. It keeps each push with its stream key
// and userspace id, prints what it received and answers 200.
using System.Collections.Concurrent;
using System.Net;
using System.Text.Json.Nodes;
using PrometheusGrpc;

namespace CollectorStandIn;

public record MetricsPush(string StreamKey, long UserspaceId, WriteRequest Request);

public record EventsPush(string StreamKey, long UserspaceId, JsonArray Events);

public sealed class CollectorServer : IDisposable
{
    private readonly HttpListener _listener = new();

    public CollectorServer(int port)
    {
        Address = $"http://127.0.0.1:{port}";
        _listener.Prefixes.Add(Address + "/");
        _listener.Start();
        _ = Task.Run(ServeAsync);
    }

    /// <summary>
    /// The server's address, without a path.
    /// </summary>
    public string Address { get; }

    public ConcurrentQueue<MetricsPush> MetricsPushes { get; } = new();

    public ConcurrentQueue<EventsPush> EventsPushes { get; } = new();

    private async Task ServeAsync()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await _listener.GetContextAsync();
            }
            catch (Exception) when (!_listener.IsListening)
            {
                return;
            }

            using var response = context.Response;
            // Close each connection after its answer: HttpListener can lose a request that follows a chunked one on a kept-alive connection.
            response.KeepAlive = false;
            var request = context.Request;
            var streamKey = request.QueryString["streamKey"] ?? "";
            long.TryParse(request.QueryString["userspaceId"], out var userspaceId);
            try
            {
                var body = new MemoryStream();
                await request.InputStream.CopyToAsync(body);
                body.Position = 0;
                switch (request.HttpMethod, request.Url!.AbsolutePath)
                {
                    case ("POST", "/metrics"):
                        var writeRequest = WriteRequest.Parser.ParseFrom(body);
                        MetricsPushes.Enqueue(new MetricsPush(streamKey, userspaceId, writeRequest));
                        foreach (var series in writeRequest.Timeseries)
                        {
                            var name = series.Labels.FirstOrDefault(l => l.Name == "__name__")?.Value;
                            var labels = string.Join(", ", series.Labels.Where(l => l.Name != "__name__").Select(l => $"{l.Name}=\"{l.Value}\""));
                            var values = string.Join(", ", series.Samples.Select(s => s.Value));
                            Console.WriteLine($"metric [{streamKey}/{userspaceId}] {name}{{{labels}}} {values}");
                        }
                        break;
                    case ("POST", "/events"):
                        var events = (await JsonNode.ParseAsync(body))!.AsArray();
                        EventsPushes.Enqueue(new EventsPush(streamKey, userspaceId, events));
                        foreach (var push in events)
                            foreach (var item in push!["eventData"]!.AsArray())
                                Console.WriteLine($"event [{streamKey}/{userspaceId}] {item?.ToJsonString()} labels {push["labels"]?.ToJsonString()}");
                        break;
                    default:
                        response.StatusCode = 404;
                        break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"bad request: {ex.Message}");
                response.StatusCode = 400;
            }
        }
    }

    public void Dispose() => _listener.Close();
}
