using System.Collections.Generic;
using System.Net;

namespace TorlaTia.Api.V2.Dataset.Client
{
    /// <summary>
    /// What any response tells, whatever its data's type.
    /// </summary>
    public interface IApiResponse
    {
        /// <summary>
        /// The HTTP status; 0 when nothing answered.
        /// </summary>
        HttpStatusCode StatusCode { get; }

        /// <summary>
        /// The body as it was received.
        /// </summary>
        string RawContent { get; }

        /// <summary>
        /// Why the request got no response, when it got none.
        /// </summary>
        string ErrorText { get; }
    }

    /// <summary>
    /// A response with its status, headers and deserialized data.
    /// </summary>
    /// <typeparam name="T">The type of the data.</typeparam>
    public class ApiResponse<T> : IApiResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApiResponse{T}"/> class.
        /// </summary>
        public ApiResponse(HttpStatusCode statusCode, IDictionary<string, IEnumerable<string>> headers, T data, string rawContent)
        {
            StatusCode = statusCode;
            Headers = headers;
            Data = data;
            RawContent = rawContent;
        }

        /// <inheritdoc />
        public HttpStatusCode StatusCode { get; }

        /// <summary>
        /// The response and content headers, by name.
        /// </summary>
        public IDictionary<string, IEnumerable<string>> Headers { get; }

        /// <summary>
        /// The deserialized body of a success; the default of T otherwise.
        /// </summary>
        public T Data { get; }

        /// <inheritdoc />
        public string RawContent { get; }

        /// <inheritdoc />
        public string ErrorText { get; set; }
    }
}
