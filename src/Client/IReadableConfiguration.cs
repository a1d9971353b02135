namespace TorlaTia.Api.V2.Dataset.Client
{
    /// <summary>
    /// Settings that an API class reads.
    /// </summary>
    public interface IReadableConfiguration
    {
        /// <summary>
        /// The base URL that request paths are appended to.
        /// </summary>
        string BasePath { get; }
    }
}
