/*
 * Two ways to send results onward: as events or as metrics.
 */
namespace Agent.Plugins.OracleDBRequest.Models;

public enum SendAsModes
{
    Events,
    Metrics,
}
