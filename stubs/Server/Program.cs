// Replacement of the app's back end: the COMM, SEMS, SSOS and SSMS APIs on 127.0.0.1, one path
// prefix each (/comm/, /sems/, /ssos/, /ssms/), working on one JSON data file.
// Settings: --port N (or the environment variable SUPERBROWSER_SERVER_PORT, default 5080) and
// --data PATH (default: data.json beside the program).
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SuperBrowser.Server
{
    /// <summary>
    /// Starts a web server that listens only on the loopback address. The port comes from
    /// SUPERBROWSER_SERVER_PORT and then from --port, and the data file from --data; any other
    /// argument, or a port that is not a number, ends the program with exit code 2. Each API
    /// registers its routes through Router. Router reads the request body, treating an empty body
    /// as {}, and runs the handler while holding the data store's lock. It saves the file only when
    /// the handler set Changed and sends the reply back as JSON.
    /// </summary>
    internal static class Program
    {
        public const int DefaultPort = 5080;

        public static int Main(string[] args)
        {
            int port = DefaultPort;
            string envPort = Environment.GetEnvironmentVariable("SUPERBROWSER_SERVER_PORT");
            if (!string.IsNullOrEmpty(envPort) && !int.TryParse(envPort, out port))
            {
                Console.Error.WriteLine("SUPERBROWSER_SERVER_PORT is not a number: " + envPort);
                return 2;
            }
            string dataPath = Path.Combine(AppContext.BaseDirectory, "data.json");
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length && int.TryParse(args[i + 1], out int p))
                {
                    port = p;
                    i++;
                }
                else if (args[i] == "--data" && i + 1 < args.Length)
                {
                    dataPath = args[++i];
                }
                else
                {
                    Console.Error.WriteLine("usage: SuperBrowser.Server [--port N] [--data PATH]");
                    return 2;
                }
            }

            var data = new DataStore(dataPath);
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = Array.Empty<string>(), ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.WebHost.ConfigureKestrel(options =>
            {
                options.Listen(IPAddress.Loopback, port);
                // Profile uploads carry a whole zipped browser profile.
                options.Limits.MaxRequestBodySize = null;
            });
            var app = builder.Build();

            var router = new Router(app, data);
            CommApi.Map(router);
            SemsApi.Map(router);
            SsosApi.Map(router);
            SsmsApi.Map(router);

            Console.WriteLine($"SuperBrowser server replacement on http://127.0.0.1:{port}/ (data: {data.FilePath})");
            app.Run();
            return 0;
        }
    }

    /// <summary>
    /// Maps "prefix/path" to a handler: the JSON body is parsed, the handler runs under the data
    /// lock, the data is saved when the handler changed it, and the reply goes back as JSON.
    /// </summary>
    internal sealed class Router
    {
        private readonly WebApplication app;

        public Router(WebApplication app, DataStore data)
        {
            this.app = app;
            Data = data;
        }

        public DataStore Data { get; }

        public void Post(string prefix, string path, Func<Call, JObject> handler) => Map("POST", prefix, path, handler);

        public void Get(string prefix, string path, Func<Call, JObject> handler) => Map("GET", prefix, path, handler);

        private void Map(string method, string prefix, string path, Func<Call, JObject> handler)
        {
            app.MapMethods("/" + prefix + "/" + path, new[] { method }, async (HttpContext http) =>
            {
                string text = await new StreamReader(http.Request.Body).ReadToEndAsync();
                JObject body;
                try
                {
                    body = string.IsNullOrWhiteSpace(text) ? new JObject() : DataStore.Parse(text);
                }
                catch (JsonException)
                {
                    return Json(Reply.Fail(Ret.Failed, "the body is not a JSON object"));
                }
                return Json(Run(http, body, handler));
            });
        }

        public JObject Run(HttpContext http, JObject body, Func<Call, JObject> handler)
        {
            lock (Data.Sync)
            {
                var call = new Call(http, Data, body);
                JObject reply = handler(call);
                if (call.Changed)
                {
                    Data.Save();
                }
                return reply;
            }
        }

        public void MapRaw(string method, string pattern, Func<HttpContext, Task<IResult>> handler)
        {
            app.MapMethods(pattern, new[] { method }, handler);
        }

        public static IResult Json(JObject reply)
        {
            return Results.Text(reply.ToString(Formatting.None), "application/json; charset=utf-8");
        }
    }
}
