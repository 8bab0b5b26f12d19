namespace Agent.Plugins.OracleDBRequest.Extensions;

public static class TimeSpanExtensions
{
    /// <summary>
    /// Milliseconds, as the task's write timeout and backoffs are given, to a TimeSpan.
    /// </summary>
    public static TimeSpan ToTimeSpan(this int milliseconds) => TimeSpan.FromMilliseconds(milliseconds);
}
