// Stand-in for the plug-in host's abstractions package (not served by any registry).
namespace Monq.Plugins.Abstractions.Models;

/// <summary>
/// A task that a plug-in offers: its display name, the command that starts it and the strategy
/// type the host resolves to run it.
/// </summary>
public record PluginTask(string Name, string Command, Type StrategyType);
