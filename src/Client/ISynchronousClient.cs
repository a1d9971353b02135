namespace TorlaTia.Api.V2.Dataset.Client
{
    /// <summary>
    /// Sends requests and waits for their responses.
    /// </summary>
    public interface ISynchronousClient
    {
        /// <summary>
        /// Sends a GET request to the path and returns its response.
        /// </summary>
        ApiResponse<T> Get<T>(string path, RequestOptions options, IReadableConfiguration configuration);
    }
}
