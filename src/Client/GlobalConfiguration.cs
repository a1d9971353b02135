namespace TorlaTia.Api.V2.Dataset.Client
{
    /// <summary>
    /// Holds the configuration that every API class merges its own with.
    /// </summary>
    public static class GlobalConfiguration
    {
        /// <summary>
        /// Gets or sets the shared configuration; its base path is http://localhost until a caller
        /// points it at its back end.
        /// </summary>
        public static Configuration Instance { get; set; } = new Configuration { BasePath = "http://localhost" };
    }
}
