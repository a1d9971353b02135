using System.Threading;
using System.Threading.Tasks;
using TorlaTia.Api.V2.Dataset.Client;

namespace TorlaTia.Api.V2.Dataset.Api
{
    /// <summary>
    /// The blocking calls of <see cref="CoreApi"/>.
    /// </summary>
    public interface ICoreApiSync
    {
        /// <summary>
        /// Ping: sends the text and returns the service's reply.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        string ApiV2Ping(string text, int operationIndex = 0);

        /// <summary>
        /// Ping: sends the text and returns the whole response.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        ApiResponse<string> ApiV2PingWithHttpInfo(string text, int operationIndex = 0);
    }

    /// <summary>
    /// The awaitable calls of <see cref="CoreApi"/>.
    /// </summary>
    public interface ICoreApiAsync
    {
        /// <summary>
        /// Ping: sends the text and returns the service's reply.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        Task<string> ApiV2PingAsync(string text, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Ping: sends the text and returns the whole response.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        Task<ApiResponse<string>> ApiV2PingWithHttpInfoAsync(string text, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));
    }

    /// <summary>
    /// All calls of <see cref="CoreApi"/>.
    /// </summary>
    public interface ICoreApi : ICoreApiSync, ICoreApiAsync
    {
    }
}
