using System;

namespace TorlaTia.Api.V2.Dataset.Client
{
    /// <summary>
    /// Makes the exception that a response of the named method should raise, or null for none.
    /// </summary>
    public delegate Exception ExceptionFactory(string methodName, IApiResponse response);
}
