/*
 * Contract for asynchronously sending one LogEvent together with its LogOptions.
 */
using Agent.Plugins.OracleDBRequest.Models;
using Agent.Plugins.OracleDBRequest.ServiceOptions;

namespace Agent.Plugins.OracleDBRequest.Services;

public interface IEventLoggerService
{
    Task SendLog(LogOptions options, LogEvent logEvent);
}
