using System;

namespace TorlaTia.Api.V2.Dataset.Client
{
    /// <summary>
    /// Settings for an API class, and the default mapping of failed responses to exceptions.
    /// </summary>
    public class Configuration : IReadableConfiguration
    {
        /// <summary>
        /// Turns a response whose status is 0 (nothing answered) or not a success into an
        /// <see cref="ApiException"/> carrying that status; a success gives null.
        /// </summary>
        public static readonly ExceptionFactory DefaultExceptionFactory = (methodName, response) =>
        {
            int status = (int) response.StatusCode;
            if (status >= 200 && status < 300) return null;
            return new ApiException(status, String.Format("Error calling {0}: {1}", methodName,
                status == 0 ? response.ErrorText : response.RawContent));
        };

        /// <summary>
        /// Gets or sets the base URL that request paths are appended to.
        /// </summary>
        public virtual String BasePath { get; set; }

        /// <summary>
        /// Merges two configurations; a non-null value of the second wins over the first's.
        /// </summary>
        public static IReadableConfiguration MergeConfigurations(IReadableConfiguration first, IReadableConfiguration second)
        {
            return new Configuration { BasePath = second.BasePath ?? first.BasePath };
        }
    }
}
