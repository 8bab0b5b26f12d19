namespace Agent.Plugins.OracleDBRequest.HttpServices.Implementation;

/// <summary>
/// The one HttpClient that both collector services share.
/// </summary>
internal static class CollectorClient
{
    private static readonly HttpClient HttpClient = new();

    /// <summary>
    /// Posts the content to the collector's address with the stream key and userspace id as query
    /// parameters, and throws on a status that is not a success.
    /// </summary>
    public static async Task PostAsync(string address, string streamKey, long userspaceId, HttpContent content, CancellationToken cancellationToken)
    {
        var uri = $"{address}?streamKey={Uri.EscapeDataString(streamKey)}&userspaceId={userspaceId}";
        using var response = await HttpClient.PostAsync(uri, content, cancellationToken);
        response.EnsureSuccessStatusCode();
    }
}
