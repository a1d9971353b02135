using System.Collections.Generic;

namespace TorlaTia.Api.V2.Dataset.Client
{
    /// <summary>
    /// The parameters of one request.
    /// </summary>
    public class RequestOptions
    {
        /// <summary>
        /// Values for the {name} placeholders of the route.
        /// </summary>
        public Dictionary<string, string> PathParameters { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Headers to send.
        /// </summary>
        public Dictionary<string, string> HeaderParameters { get; } = new Dictionary<string, string>();

        /// <summary>
        /// The name of the calling operation.
        /// </summary>
        public string Operation { get; set; }

        /// <summary>
        /// The index associated with the operation.
        /// </summary>
        public int OperationIndex { get; set; }
    }
}
