/*
 * Two query result modes: a single Number or a Table.
 */
namespace Agent.Plugins.OracleDBRequest.Models;

public enum QueryResultModes
{
    Number,
    Table,
}
