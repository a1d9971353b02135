namespace TorlaTia.Api.V2.Dataset.Client
{
    /// <summary>
    /// What every API class exposes of its setup.
    /// </summary>
    public interface IApiAccessor
    {
        /// <summary>
        /// Gets or sets the configuration.
        /// </summary>
        IReadableConfiguration Configuration { get; set; }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        string GetBasePath();

        /// <summary>
        /// Gets or sets the factory that maps responses to exceptions.
        /// </summary>
        ExceptionFactory ExceptionFactory { get; set; }
    }
}
