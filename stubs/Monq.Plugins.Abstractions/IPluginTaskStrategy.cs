// Stand-in for the plug-in host's abstractions package (not served by any registry).
namespace Monq.Plugins.Abstractions;

/// <summary>
/// The task's work, which the host resolves from the container and runs with the task's variables.
/// </summary>
public interface IPluginTaskStrategy
{
    Task<IDictionary<string, object>> Run(IDictionary<string, object> variables,
        IEnumerable<string> securedVariables,
        CancellationToken cancellationToken);
}
