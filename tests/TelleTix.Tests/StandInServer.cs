using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using App.Core.Serialization;
using IO.Swagger.Client;
using TelleTix.ServerStandIn;

namespace TelleTix.Tests
{
    /// <summary>
    /// The server stand-in started in this process on a free loopback port, and API
    /// configurations for it as the app makes them (its serializer; a password sign-in's
    /// token as the "Token" key).
    /// </summary>
    public sealed class StandInServer : IAsyncDisposable
    {
        private readonly Microsoft.AspNetCore.Builder.WebApplication _app;

        public StandInServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _app = Program.Start("--port", port.ToString());
            Url = $"http://127.0.0.1:{port}/";
        }

        public string Url { get; }

        /// <summary>The server's state, for what no request of the app reads back (push registrations, check-in points).</summary>
        public Store Store => (Store)_app.Services.GetService(typeof(Store));

        public Configuration Config(string token = null)
        {
            var config = new Configuration(new ApiClient(Url) { Serializer = new MsgPackApiSerializer(Program.Resolver) });
            if (token != null)
                config.ApiKey["Token"] = token;
            return config;
        }

        public ValueTask DisposeAsync() => _app.DisposeAsync();
    }
}
