/*
 * Pushes a collection of resources to the stream data collector in batches, first dumping it as
 * indented JSON to the event logger when console logging is at Trace. The public method wraps the
 * work in begin, complete, exception and fail events and turns any failure into
 * StepFailedException.
 */
using Agent.Plugins.OracleDBRequest.Configuration;
using Agent.Plugins.OracleDBRequest.Exceptions;
using Agent.Plugins.OracleDBRequest.Extensions;
using Agent.Plugins.OracleDBRequest.HttpServices;
using Agent.Plugins.OracleDBRequest.LogGenerators;
using Agent.Plugins.OracleDBRequest.Models;
using Agent.Plugins.OracleDBRequest.ServiceOptions;
using Microsoft.Extensions.Logging;
using System.Diagnostics;
using System.Text.Json;

namespace Agent.Plugins.OracleDBRequest.Services.Implementation;

public class ResourceEventSender : IResourceEventSender
{
    private const string StepName = "sendEvents";

    private readonly IEventLoggerService _eventLogger;
    private readonly IStreamDataCollectorApiHttpService _streamDataCollectorApiHttpService;

    public ResourceEventSender(
        IEventLoggerService logger,
        IStreamDataCollectorApiHttpService streamDataCollectorApiHttpService)
    {
        _eventLogger = logger;
        _streamDataCollectorApiHttpService = streamDataCollectorApiHttpService;        
    }

    /// <inheritdoc />
    public async Task SendResourceEvents<TResource>(ResourceEventSenderOptions options, IEnumerable<TResource> resources)
    {
        var timer = new Stopwatch();
        timer.Start();

        try
        {
            await LogBegin(options);

            // An empty collection sends nothing but still ends with a complete event.
            if (resources.Any())
            { 
                // The Trace dump happens before sending, so it is logged even if a push then
                // fails.
                if (options.ConsoleSyncLogLevel == LogLevel.Trace)
                    await SendResourceEventsToConsole(options, resources);

                // Materialised as a List so batches can be cut with GetRange.
                await SendResourceEventsToCollector(options, resources.ToList());
            }

            await LogComplete(options, timer.Elapsed);

            return;
        }
        catch (Exception ex)
        {
            // A failing batch stops the loop; batches pushed before it have already been sent.
            await LogException(options, ex, timer.Elapsed);
        }

        await LogFail(options, timer.Elapsed);

        throw new StepFailedException(StepName);
    }

    private async Task SendResourceEventsToConsole<TResource>(ResourceEventSenderOptions options, IEnumerable<TResource> resources)
    {
        var jsonSerializerOptions = CommonConstants.DefaultJsonSerializerOptions;

        // The default options are a new instance on each read, so WriteIndented stays on this one
        // alone.
        jsonSerializerOptions.WriteIndented = true;
        var resourcesJson = JsonSerializer.Serialize(resources, jsonSerializerOptions);

        var consoleLogEvent = new LogEvent(options: options, stepName: StepName);
        consoleLogEvent.AdditionalMessages.Add("resources", resourcesJson);

        await _eventLogger.SendLog(options, consoleLogEvent);
    }

    private async Task SendResourceEventsToCollector<TResource>(ResourceEventSenderOptions options, List<TResource> resources)
    {
        var totalCount = resources.Count;
        var startingRecord = 0;
        while (startingRecord < totalCount)
        {
            // The last batch takes whatever remains: 250 resources with batch size 100 give ranges
            // at 0, 100 and 200 holding 100, 100 and 50 items.
            var count = totalCount - startingRecord;

            var range = resources.GetRange(startingRecord, Math.Min(count, options.SendEventsBatchSize));

            // Each batch becomes one RequestDataEvent carrying the fixed labels, sent alone in a
            // one-element list.
            var requestEvent = new RequestDataEvent<TResource>(options, eventData: range, labels: options.Labels);

            await _streamDataCollectorApiHttpService.PushEvents(options.StreamKey, new List<RequestDataEvent<TResource>> { requestEvent }, options.UserspaceId, options.CancellationToken);

            // The index advances by the full batch size, which must be positive for the loop to
            // end; passing totalCount after the last batch ends it.
            startingRecord += options.SendEventsBatchSize;
        }
    }

    private async Task LogBegin(ResourceEventSenderOptions options)
    {
        var logEvent = StepLogGenerator.GetStepBegin(options, StepName);
        await _eventLogger.SendLog(options, logEvent);
    }

    private async Task LogComplete(ResourceEventSenderOptions options, TimeSpan stepTimeElapsed)
    {
        var logEvent = StepLogGenerator.GetStepComplete(options, StepName, stepTimeElapsed);
        await _eventLogger.SendLog(options, logEvent);
    }

    private async Task LogFail(ResourceEventSenderOptions options, TimeSpan stepTimeElapsed)
    {
        var logEvent = StepLogGenerator.GetStepFail(options, StepName, stepTimeElapsed);
        await _eventLogger.SendLog(options, logEvent);
    }

    private async Task LogException(ResourceEventSenderOptions options, Exception ex, TimeSpan stepTimeElapsed)
    {
        var message = LogExtension.GetMessageForLog(ex, LogLevel.Error);
        var logEvent = StepLogGenerator.GetStepException(options, StepName, message, stepTimeElapsed);
        await _eventLogger.SendLog(options, logEvent);
    }
}
