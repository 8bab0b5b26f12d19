/*
 * Validates task parameters with the FluentValidation validator registered for their type, sending
 * begin, complete, exception and fail events. Validation errors go into one fail event grouped by
 * property, and every failure reaches callers as StepFailedException.
 */
using Agent.Plugins.OracleDBRequest.Exceptions;
using Agent.Plugins.OracleDBRequest.Extensions;
using Agent.Plugins.OracleDBRequest.LogGenerators;
using Agent.Plugins.OracleDBRequest.ServiceOptions;
using FluentValidation;
using Microsoft.Extensions.DependencyInjection;
using Monq.Plugins.Abstractions.Extensions;
using System.Diagnostics;
using System;
using Microsoft.Extensions.Logging;

namespace Agent.Plugins.OracleDBRequest.Services.Implementation;

public class TaskParametersService : ITaskParametersService
{
    private const string StepName = "validateParams";

    private readonly IEventLoggerService _eventLogger;
    private readonly IServiceProvider _serviceProvider;

    public TaskParametersService(IEventLoggerService eventLogger, IServiceProvider serviceProvider)
    {
        _eventLogger = eventLogger;
        _serviceProvider = serviceProvider;
    }

    /// <inheritdoc/>
    public async Task ValidateTaskParameters<T>(LogOptions options, T taskParameters, IDictionary<string, object> variables)
        where T : class, new()
    {
        var timer = new Stopwatch();
        timer.Start();

        try
        {
            var beginEvent = StepLogGenerator.GetStepBegin(options, StepName);
            await _eventLogger.SendLog(options, beginEvent);

            variables.ToObject<T>();

            await Validate(options, taskParameters, timer);

            var completeEvent = StepLogGenerator.GetStepComplete(options, StepName, timer.Elapsed);
            await _eventLogger.SendLog(options, completeEvent);

            return;
        }
        catch (Exception ex) when (ex is not StepFailedException)
        {
            // The filter lets StepFailedException from Validate, which has already sent its fail
            // event, pass straight out; other exceptions are logged here and then failed below.
            var message = LogExtension.GetMessageForLog(ex, LogLevel.Error);
            var logEvent = StepLogGenerator.GetStepException(options, StepName, message, timer.Elapsed);
            await _eventLogger.SendLog(options, logEvent);
        }

        var failEvent = StepLogGenerator.GetStepFail(options, StepName, timer.Elapsed);
        await _eventLogger.SendLog(options, failEvent);

        throw new StepFailedException(StepName);
    }

    private async Task Validate<T>(LogOptions options, T taskParameters, Stopwatch timer)
        where T : class, new()
    {
        // GetRequiredService throws when no IValidator<T> is registered, which ends in the
        // caller's exception and fail events.
        var validator = _serviceProvider.GetRequiredService<IValidator<T>>();
        var validationResult = validator.Validate(taskParameters);

        if (!validationResult.IsValid)
        {
            var failLog = StepLogGenerator.GetStepFail(options, StepName, timer.Elapsed);

            // Grouping gives one entry per property, its messages joined by commas: two errors on
            // "Host" give "Host" with "must not be empty,is invalid".
            validationResult.Errors
                .GroupBy(x => x.PropertyName, x => x.ErrorMessage)
                .ToList()
            .ForEach(x => { failLog.AdditionalMessages.Add(x.Key, string.Join(",", x)); });

            await _eventLogger.SendLog(options, failLog);

            // Thrown after the fail event is sent, so the caller's filtered catch does not log it
            // again.
            throw new StepFailedException(StepName);
        }
    }
}
