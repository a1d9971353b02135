// Pings the back end at a base URL with each text given and prints the replies:
// dotnet run --project example -- <baseUrl> <text>...
using System;
using TorlaTia.Api.V2.Dataset.Api;
using TorlaTia.Api.V2.Dataset.Client;

var api = new CoreApi(args[0]);
for (int i = 1; i < args.Length; i++)
{
    try
    {
        Console.WriteLine(api.ApiV2Ping(args[i]));
    }
    catch (ApiException e)
    {
        Console.WriteLine("ApiException " + e.ErrorCode + ": " + e.Message);
    }
}
