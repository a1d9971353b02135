/*
 * Tests CoreApi against the back-end app from BackEnd.Program, which a class fixture starts once
 * in this process on a loopback port and shares with every test of CoreApiTests. The tests call
 * the blocking and awaitable pings and check the replies, statuses, headers and the ErrorCode of
 * each ApiException. One test changes the static GlobalConfiguration.Instance and restores its
 * base path in a finally block.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using TorlaTia.Api.V2.Dataset.Api;
using TorlaTia.Api.V2.Dataset.Client;
using Xunit;

namespace TorlaTia.Api.V2.Dataset.Test
{
    /// <summary>
    /// Runs the stand-in back end from stubs/ in-process on a free loopback port.
    /// </summary>
    public class BackEndFixture : IAsyncLifetime
    {
        private WebApplication _app;

        public string Url { get; private set; }

        public async Task InitializeAsync()
        {
            // Port 0 lets the OS pick a free port, and the address it picked is known only after
            // StartAsync, so Url is read afterwards; Single() throws if the app listens on more
            // than one address.
            _app = BackEnd.Program.Build(new[] { "--urls", "http://127.0.0.1:0" });
            await _app.StartAsync();
            Url = _app.Urls.Single();
        }

        public async Task DisposeAsync()
        {
            await _app.DisposeAsync();
        }
    }

    public class CoreApiTests : IClassFixture<BackEndFixture>
    {
        private readonly string _url;

        public CoreApiTests(BackEndFixture backEnd)
        {
            _url = backEnd.Url;
        }

        [Fact]
        public void BlockingPingReturnsTheReply()
        {
            Assert.Equal("hello", new CoreApi(_url).ApiV2Ping("hello"));
        }

        [Fact]
        public async Task AwaitablePingReturnsTheReply()
        {
            Assert.Equal("hello", await new CoreApi(_url).ApiV2PingAsync("hello", 0, default));
        }

        [Fact]
        public async Task WithHttpInfoCarriesStatusHeadersAndData()
        {
            var api = new CoreApi(_url);
            foreach (var response in new[] { api.ApiV2PingWithHttpInfo("hi"), await api.ApiV2PingWithHttpInfoAsync("hi") })
            {
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                // ApiClient merges content headers into Headers with case-insensitive keys, which
                // is why Content-Type can be found here.
                Assert.StartsWith("application/json", response.Headers["Content-Type"].Single());
                Assert.Equal("hi", response.Data);
            }
        }

        [Fact]
        public async Task TextWithSpaceAndNonAsciiLettersComesBackWhole()
        {
            // A space, a question mark and non-ASCII letters must survive URL escaping on the way
            // out and routing on the back end to come back unchanged.
            Assert.Equal("Dobrý den? Žluťoučký kůň", await new CoreApi(_url).ApiV2PingAsync("Dobrý den? Žluťoučký kůň"));
        }

        [Fact]
        public async Task NullTextEndsInApiException400()
        {
            var api = new CoreApi(_url);
            Assert.Equal(400, Assert.Throws<ApiException>(() => api.ApiV2Ping(null)).ErrorCode);
            // The call is stored before awaiting, so the test fails if ApiV2PingAsync throws at
            // the call rather than through the returned task.
            Task<string> pending = api.ApiV2PingAsync(null);
            Assert.Equal(400, (await Assert.ThrowsAsync<ApiException>(() => pending)).ErrorCode);
        }

        [Fact]
        public async Task FailedResponsesEndInApiExceptionWithTheirStatus()
        {
            // Appending /nowhere puts the request on a path the back end has no route for, so it
            // answers 404.
            var notFound = Assert.Throws<ApiException>(() => new CoreApi(_url + "/nowhere").ApiV2Ping("hi"));
            Assert.Equal(404, notFound.ErrorCode);

            // Binding to port 0 and stopping at once yields a port that was just free, so a
            // connection there is most likely refused; ApiClient turns that into status 0, and
            // DefaultExceptionFactory then uses ErrorText in the message.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop();
            var refused = await Assert.ThrowsAsync<ApiException>(() => new CoreApi("http://127.0.0.1:" + port).ApiV2PingAsync("hi"));
            Assert.Equal(0, refused.ErrorCode);
            Assert.Contains("ApiV2Ping", refused.Message);
        }

        [Fact]
        public void NullExceptionFactoryLetsTheResponseThroughAndMulticastIsRefused()
        {
            var api = new CoreApi(_url + "/nowhere") { ExceptionFactory = null };
            Assert.Equal(HttpStatusCode.NotFound, api.ApiV2PingWithHttpInfo("hi").StatusCode);

            api.ExceptionFactory = Configuration.DefaultExceptionFactory;
            // The += makes ExceptionFactory a multicast delegate, which the ping is expected to
            // refuse with InvalidOperationException.
            api.ExceptionFactory += (name, response) => null;
            Assert.Throws<InvalidOperationException>(() => api.ApiV2Ping("hi"));
        }

        [Fact]
        public void ConstructorsMergeWithTheGlobalConfigurationTheCallersBasePathWinning()
        {
            // Other tests read the shared base path, so it is saved here and put back in finally
            // even when an assertion fails.
            string global = GlobalConfiguration.Instance.BasePath;
            try
            {
                GlobalConfiguration.Instance.BasePath = _url;
                Assert.Equal("hello", new CoreApi().ApiV2Ping("hello"));
                // This Configuration has no BasePath, so the global base path, and with it _url,
                // is expected to be used.
                Assert.Equal("hello", new CoreApi(new Configuration()).ApiV2Ping("hello"));
                Assert.Equal("http://other", new CoreApi(new Configuration { BasePath = "http://other" }).GetBasePath());
            }
            finally
            {
                GlobalConfiguration.Instance.BasePath = global;
            }
        }

        [Fact]
        public void GivenClientsAndConfigurationAreUsedAsGiven()
        {
            var client = new ApiClient(_url);
            var api = new CoreApi(client, client, new Configuration { BasePath = "http://other" });
            Assert.Equal("hello", api.ApiV2Ping("hello"));
            Assert.Equal("http://other", api.GetBasePath());
        }

        [Fact]
        public void AcceptIsJsonWhenOffered()
        {
            Assert.Equal("application/json", ClientUtils.SelectHeaderAccept(new[] { "text/xml", "application/json" }));
            // An empty list returns null before any search for JSON.
            Assert.Null(ClientUtils.SelectHeaderContentType(new string[0]));
        }
    }
}
