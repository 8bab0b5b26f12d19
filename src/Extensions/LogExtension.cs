using Microsoft.Extensions.Logging;

namespace Agent.Plugins.OracleDBRequest.Extensions;

public static class LogExtension
{
    /// <summary>
    /// The exception's messages, inner ones included; at Trace the whole exception with its stack
    /// trace.
    /// </summary>
    public static string GetMessageForLog(Exception ex, LogLevel logLevel)
    {
        if (logLevel == LogLevel.Trace)
            return ex.ToString();

        var messages = new List<string>();
        for (var current = ex; current is not null; current = current.InnerException)
            messages.Add(current.Message);
        return string.Join(" ---> ", messages);
    }
}
