using System.Threading;
using System.Threading.Tasks;

namespace TorlaTia.Api.V2.Dataset.Client
{
    /// <summary>
    /// Sends requests whose responses can be awaited.
    /// </summary>
    public interface IAsynchronousClient
    {
        /// <summary>
        /// Sends a GET request to the path and returns its response.
        /// </summary>
        Task<ApiResponse<T>> GetAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration, CancellationToken cancellationToken = default(CancellationToken));
    }
}
