using System;
using System.Globalization;

namespace TorlaTia.Api.V2.Dataset.Client
{
    /// <summary>
    /// Helpers that build a request's headers and parameters.
    /// </summary>
    public static class ClientUtils
    {
        private const string Json = "application/json";

        /// <summary>
        /// Chooses the Content-Type: JSON when offered, else the first; null when none is offered.
        /// </summary>
        public static string SelectHeaderContentType(string[] contentTypes)
        {
            if (contentTypes.Length == 0) return null;
            return Array.Exists(contentTypes, IsJson) ? Json : contentTypes[0];
        }

        /// <summary>
        /// Chooses the Accept value: JSON when offered, else all of them; null when none is offered.
        /// </summary>
        public static string SelectHeaderAccept(string[] accepts)
        {
            if (accepts.Length == 0) return null;
            return Array.Exists(accepts, IsJson) ? Json : String.Join(",", accepts);
        }

        /// <summary>
        /// Formats a parameter value for a path, query or header.
        /// </summary>
        public static string ParameterToString(object obj)
        {
            return Convert.ToString(obj, CultureInfo.InvariantCulture);
        }

        private static bool IsJson(string mediaType)
        {
            return String.Equals(mediaType, Json, StringComparison.OrdinalIgnoreCase);
        }
    }
}
