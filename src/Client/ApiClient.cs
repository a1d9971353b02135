using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace TorlaTia.Api.V2.Dataset.Client
{
    /// <summary>
    /// Sends requests to the back end at a base path over HTTP, blocking or awaitable.
    /// </summary>
    public class ApiClient : ISynchronousClient, IAsynchronousClient
    {
        private readonly string _baseUrl;
        private readonly HttpClient _httpClient = new HttpClient();

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiClient"/> class.
        /// </summary>
        /// <param name="basePath">The base URL that request paths are appended to.</param>
        public ApiClient(string basePath)
        {
            _baseUrl = basePath;
        }

        /// <inheritdoc />
        public ApiResponse<T> Get<T>(string path, RequestOptions options, IReadableConfiguration configuration)
        {
            return GetAsync<T>(path, options, configuration).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Sends a GET request to the path and returns its response; a request that got no
        /// response comes back with status 0 and the reason in ErrorText.
        /// </summary>
        public async Task<ApiResponse<T>> GetAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration, CancellationToken cancellationToken = default(CancellationToken))
        {
            foreach (var parameter in options.PathParameters)
                path = path.Replace("{" + parameter.Key + "}", Uri.EscapeDataString(parameter.Value));

            using (var request = new HttpRequestMessage(HttpMethod.Get, _baseUrl.TrimEnd('/') + path))
            {
                foreach (var header in options.HeaderParameters)
                    request.Headers.Add(header.Key, header.Value);

                HttpResponseMessage response;
                try
                {
                    response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
                }
                catch (HttpRequestException e)
                {
                    return new ApiResponse<T>(0, null, default(T), null) { ErrorText = e.Message };
                }

                using (response)
                {
                    string content = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    var headers = response.Headers.Concat(response.Content.Headers)
                        .ToDictionary(h => h.Key, h => h.Value, StringComparer.OrdinalIgnoreCase);
                    T data = response.IsSuccessStatusCode ? JsonConvert.DeserializeObject<T>(content) : default(T);
                    return new ApiResponse<T>(response.StatusCode, headers, data, content);
                }
            }
        }
    }
}
