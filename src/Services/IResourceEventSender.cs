/*
 * Contract for sending a sequence of resources of any type, configured by
 * ResourceEventSenderOptions.
 */
using Agent.Plugins.OracleDBRequest.ServiceOptions;

namespace Agent.Plugins.OracleDBRequest.Services;

public interface IResourceEventSender
{
    Task SendResourceEvents<TResource>(
        ResourceEventSenderOptions options,
        IEnumerable<TResource> resources);
}
