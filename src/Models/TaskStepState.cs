/*
 * Step states None, Begin and End, serialized to JSON through JsonCamelCaseStringEnumConverter.
 */
using System.Text.Json.Serialization;
using Agent.Plugins.OracleDBRequest.JsonConverters;

namespace Agent.Plugins.OracleDBRequest.Models;

[JsonConverter(typeof(JsonCamelCaseStringEnumConverter))]
public enum TaskStepState
{
   None,
   Begin,
   End
}
