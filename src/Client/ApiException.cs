using System;

namespace TorlaTia.Api.V2.Dataset.Client
{
    /// <summary>
    /// A failed API call.
    /// </summary>
    public class ApiException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApiException"/> class.
        /// </summary>
        /// <param name="errorCode">The HTTP status, or 0 when nothing answered.</param>
        /// <param name="message">What went wrong.</param>
        public ApiException(int errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }

        /// <summary>
        /// The HTTP status, or 0 when nothing answered.
        /// </summary>
        public int ErrorCode { get; }
    }
}
