// Stand-in for the back-end service, which is another program and not at hand here: it serves
// GET /api/v2/ping/{text}, answering 200 with the text it was given as a JSON string; any other
// path gets the framework's own 404.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace BackEnd
{
    public static class Program
    {
        /// <summary>
        /// Builds the app; the arguments are the host's, such as --urls.
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var app = WebApplication.Create(args);
            app.MapGet("/api/v2/ping/{text}", (string text) => Results.Json(text));
            return app;
        }

        public static void Main(string[] args)
        {
            Build(args).Run();
        }
    }
}
