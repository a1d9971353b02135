/*
 * Wraps a single GET endpoint that sends a text to the service and returns its string reply, with
 * a blocking and an awaitable variant. Each public ping call delegates to a WithHttpInfo method,
 * which checks the text, builds RequestOptions with Accept headers and the text as a path
 * parameter, and sends it through Client or AsynchronousClient with the shared Configuration. The
 * response then goes to ExceptionFactory, which decides whether it becomes an exception. The
 * constructors fill Configuration, both clients and ExceptionFactory before any call, and all four
 * properties stay writable so callers can swap them afterwards.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using TorlaTia.Api.V2.Dataset.Client;

namespace TorlaTia.Api.V2.Dataset.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class CoreApi : ICoreApi, ICoreApiSync, TorlaTia.Api.V2.Dataset.Client.IApiAccessor, ICoreApiAsync
    {
        /// <summary>
        /// Every constructor replaces this initial value with the default factory, so the lambda,
        /// which returns null for any name and response and so never raises, applies only until
        /// construction finishes.
        /// </summary>
        private TorlaTia.Api.V2.Dataset.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="CoreApi"/> class
        /// using Configuration.Default
        /// </summary>
        /// <returns></returns>
        public CoreApi() : this((string) null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoreApi"/> class
        /// </summary>
        /// <param name="basePath"></param>
        /// <returns></returns>
        public CoreApi(String basePath)
        {
            // The parameterless constructor arrives here with a null basePath; the merged result,
            // not the bare argument, supplies the base path for both clients below.
            this.Configuration = TorlaTia.Api.V2.Dataset.Client.Configuration.MergeConfigurations(
                TorlaTia.Api.V2.Dataset.Client.GlobalConfiguration.Instance,
                new TorlaTia.Api.V2.Dataset.Client.Configuration { BasePath = basePath }
            );
            // Two separate client objects are built from the same base path, one stored as the
            // synchronous client and one as the asynchronous client, so either can later be
            // replaced on its own.
            this.Client = new TorlaTia.Api.V2.Dataset.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new TorlaTia.Api.V2.Dataset.Client.ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = TorlaTia.Api.V2.Dataset.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoreApi"/> class using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public CoreApi(TorlaTia.Api.V2.Dataset.Client.Configuration configuration)
        {
            // The check runs before merging, so a null configuration fails here rather than inside
            // MergeConfigurations.
            if (configuration == null) throw new ArgumentNullException("configuration");

            // Unlike the string constructor, the caller's whole configuration object is merged
            // with the global instance, not just a base path.
            this.Configuration = TorlaTia.Api.V2.Dataset.Client.Configuration.MergeConfigurations(
                TorlaTia.Api.V2.Dataset.Client.GlobalConfiguration.Instance,
                configuration
            );
            this.Client = new TorlaTia.Api.V2.Dataset.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new TorlaTia.Api.V2.Dataset.Client.ApiClient(this.Configuration.BasePath);
            ExceptionFactory = TorlaTia.Api.V2.Dataset.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoreApi"/> class
        /// using a Configuration object and client instance.
        /// </summary>
        /// <param name="client">The client interface for synchronous API access.</param>
        /// <param name="asyncClient">The client interface for asynchronous API access.</param>
        /// <param name="configuration">The configuration object.</param>
        public CoreApi(TorlaTia.Api.V2.Dataset.Client.ISynchronousClient client,
            TorlaTia.Api.V2.Dataset.Client.IAsynchronousClient asyncClient,
            TorlaTia.Api.V2.Dataset.Client.IReadableConfiguration configuration)
        {
            // All three arguments are checked before any property is assigned, so a failure leaves
            // no partly built instance in use.
            if (client == null) throw new ArgumentNullException("client");
            if (asyncClient == null) throw new ArgumentNullException("asyncClient");
            if (configuration == null) throw new ArgumentNullException("configuration");

            this.Client = client;
            this.AsynchronousClient = asyncClient;
            // This configuration is stored as given, without merging it with the global instance
            // as the other constructors do.
            this.Configuration = configuration;
            this.ExceptionFactory = TorlaTia.Api.V2.Dataset.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// The client for accessing this underlying API asynchronously.
        /// </summary>
        public TorlaTia.Api.V2.Dataset.Client.IAsynchronousClient AsynchronousClient { get; set; }

        /// <summary>
        /// The client for accessing this underlying API synchronously.
        /// </summary>
        public TorlaTia.Api.V2.Dataset.Client.ISynchronousClient Client { get; set; }

        
        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The path is read from Configuration on each call, so it follows a later replacement
            // of Configuration even though the clients were built with the earlier path.
            return this.Configuration.BasePath;
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public TorlaTia.Api.V2.Dataset.Client.IReadableConfiguration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public TorlaTia.Api.V2.Dataset.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined with += has more than one entry in its invocation list, and
                // invoking it would return only the last factory's result, so the getter refuses
                // such a value instead; every read of the property, including each one inside the
                // ping methods, performs this check.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter accepts null and multicast values without checking; null turns off
            // exception mapping in the ping methods, while a multicast value fails on the next
            // read.
            set { _exceptionFactory = value; }
        }
        /// <summary>
        /// Ping: Testovací metoda / Test method /
        /// </summary>
        /// <exception cref="TorlaTia.Api.V2.Dataset.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="text">Testovací text / Test text /</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>string</returns>
        public string ApiV2Ping(string text, int operationIndex = 0)
        {
            // Status and headers from the full response are dropped here; only the deserialized
            // Data is returned, and any exception from the inner call passes through unchanged.
            TorlaTia.Api.V2.Dataset.Client.ApiResponse<string> localVarResponse = ApiV2PingWithHttpInfo(text, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Ping: Testovací metoda / Test method /
        /// </summary>
        /// <exception cref="TorlaTia.Api.V2.Dataset.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="text">Testovací text / Test text /</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of string</returns>
        public TorlaTia.Api.V2.Dataset.Client.ApiResponse<string> ApiV2PingWithHttpInfo(string text, int operationIndex = 0)
        {
            // verify the required parameter 'text' is set
            if (text == null)
                throw new TorlaTia.Api.V2.Dataset.Client.ApiException(400, "Missing required parameter 'text' when calling CoreApi->ApiV2Ping");

            // A fresh options object per call keeps headers and parameters from leaking between
            // requests.
            TorlaTia.Api.V2.Dataset.Client.RequestOptions localVarRequestOptions = new TorlaTia.Api.V2.Dataset.Client.RequestOptions();

            // The list is empty because this GET sends no body; the null check below skips the
            // Content-Type header whenever the helper yields no value.
            String[] _contentTypes = new String[] {
            };
            // The listed media types are offered to the selection helper, whose result becomes the
            // single Accept header.
            String[] _accepts = new String[] {
                    "application/json",
                    "text/json",
                    "application/xml",
                    "text/xml"
                };

            // to determine the Content-Type header
            String localVarContentType = TorlaTia.Api.V2.Dataset.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            String localVarAccept = TorlaTia.Api.V2.Dataset.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            // The key must match the {text} placeholder in the route passed to Get below, which is
            // how the caller's text ends up in the request path.
            localVarRequestOptions.PathParameters.Add("text", TorlaTia.Api.V2.Dataset.Client.ClientUtils.ParameterToString(text)); // path parameter

            // The operation name and index travel with the options into the client call and are
            // not otherwise used in this method.
            localVarRequestOptions.Operation = "CoreApi.ApiV2Ping";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<string>("/api/v2/ping/{text}", localVarRequestOptions, this.Configuration);

            // A factory that returns null lets the response through, so the response is returned
            // here whatever its status unless the factory produces an exception.
            if (ExceptionFactory != null)
            {
                // The factory receives the method name and the whole response, so a single factory
                // can handle every operation of this API.
                Exception _exception = ExceptionFactory("ApiV2Ping", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Ping: Testovací metoda / Test method /
        /// </summary>
        /// <exception cref="TorlaTia.Api.V2.Dataset.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="text">Testovací text / Test text /</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of string</returns>
        public async System.Threading.Tasks.Task<string> ApiV2PingAsync(string text, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Because this method and the one it awaits are async, a null text does not throw at
            // the call site but faults the returned task with the ApiException;
            // ConfigureAwait(false) stops the continuation from resuming on a captured
            // synchronization context.
            TorlaTia.Api.V2.Dataset.Client.ApiResponse<string> localVarResponse = await ApiV2PingWithHttpInfoAsync(text, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Ping: Testovací metoda / Test method /
        /// </summary>
        /// <exception cref="TorlaTia.Api.V2.Dataset.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="text">Testovací text / Test text /</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (string)</returns>
        public async System.Threading.Tasks.Task<TorlaTia.Api.V2.Dataset.Client.ApiResponse<string>> ApiV2PingWithHttpInfoAsync(string text, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // verify the required parameter 'text' is set
            if (text == null)
                throw new TorlaTia.Api.V2.Dataset.Client.ApiException(400, "Missing required parameter 'text' when calling CoreApi->ApiV2Ping");

            // From here the steps mirror the synchronous method, so a change to headers, route or
            // parameters must be made in both.
            TorlaTia.Api.V2.Dataset.Client.RequestOptions localVarRequestOptions = new TorlaTia.Api.V2.Dataset.Client.RequestOptions();

            String[] _contentTypes = new String[] {
            };
            String[] _accepts = new String[] {
                    "application/json",
                    "text/json",
                    "application/xml",
                    "text/xml"
                };


            // to determine the Content-Type header
            String localVarContentType = TorlaTia.Api.V2.Dataset.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            String localVarAccept = TorlaTia.Api.V2.Dataset.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("text", TorlaTia.Api.V2.Dataset.Client.ClientUtils.ParameterToString(text)); // path parameter

            localVarRequestOptions.Operation = "CoreApi.ApiV2Ping";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request

            var localVarResponse = await this.AsynchronousClient.GetAsync<string>("/api/v2/ping/{text}", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            // As in the synchronous path, a null factory or a null result lets the response
            // through unchanged.
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV2Ping", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

    }
}
