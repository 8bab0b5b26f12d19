/*
 * Contract for pushing an untyped list of events under a stream key and userspace id.
 */
using System.Collections;

namespace Agent.Plugins.OracleDBRequest.HttpServices;

public interface IStreamDataCollectorApiHttpService
{
    Task PushEvents(string streamKey, IList events, long userspaceId, CancellationToken cancellationToken);
}
