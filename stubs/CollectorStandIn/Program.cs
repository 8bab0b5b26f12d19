// Stand-in for the metric collector and the stream data collector: serves on 127.0.0.1 at the
// port given as the first argument (5080 if none) until stopped with Ctrl+C.
using CollectorStandIn;

var port = args.Length > 0 ? int.Parse(args[0]) : 5080;
using var server = new CollectorServer(port);
Console.WriteLine($"Collector stand-in listening on {server.Address} (/metrics, /events)");
var stop = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.TrySetResult(); };
await stop.Task;
