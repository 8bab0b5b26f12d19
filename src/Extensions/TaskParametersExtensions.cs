using System.Text.Json;
using System.Text.Json.Nodes;
using Agent.Plugins.OracleDBRequest.Configuration;
using Agent.Plugins.OracleDBRequest.Models;

namespace Agent.Plugins.OracleDBRequest.Extensions;

public static class TaskParametersExtensions
{
    /// <summary>
    /// The task's parameters for the begin log, with the password masked.
    /// </summary>
    public static JsonObject GetParametersToLog(this TaskParametersBase parameters)
    {
        var json = JsonSerializer.SerializeToNode(parameters, parameters.GetType(), CommonConstants.DefaultJsonSerializerOptions)!.AsObject();
        json[JsonNamingPolicy.CamelCase.ConvertName(nameof(parameters.Password))] = "*****";
        return json;
    }
}
