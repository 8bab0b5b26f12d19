/*
 * Contract for asynchronously validating a task parameters object of any class with a
 * parameterless constructor. It also takes a dictionary of variables.
 */
using Agent.Plugins.OracleDBRequest.ServiceOptions;

namespace Agent.Plugins.OracleDBRequest.Services;

public interface ITaskParametersService
{
    Task ValidateTaskParameters<T>(
        LogOptions options,
        T taskParameters,
        IDictionary<string, object> variables) where T : class, new();
}
