/*
 * Contract that turns an ExecuteRawQueryResult into a sequence of untyped event objects. It also
 * takes LogOptions.
 */
using Agent.Plugins.OracleDBRequest.Models;
using Agent.Plugins.OracleDBRequest.ServiceOptions;

namespace Agent.Plugins.OracleDBRequest.Services;

public interface IEventProcessorService
{
    Task<IEnumerable<object>> Process(LogOptions options, ExecuteRawQueryResult queryResult);
}
