// Stand-in for the plug-in host's abstractions package (not served by any registry).
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Monq.Plugins.Abstractions.Models;

namespace Monq.Plugins.Abstractions;

/// <summary>
/// What the host loads from a plug-in: the task it offers and the registration of its services.
/// </summary>
public interface IPluginTaskBootstrap
{
    /// <summary>
    /// The task's name, command and strategy type.
    /// </summary>
    PluginTask PluginTask { get; }

    /// <summary>
    /// Fills the host's container with the task's services.
    /// </summary>
    void RegisterServiceProvider(IServiceCollection services, IConfiguration configuration);
}
