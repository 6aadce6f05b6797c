using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using App.Core.DevicePlatform;
using App.Core.Settings;
using Newtonsoft.Json.Linq;
using SocketIOClient;
using SocketIOClient.Transport;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TelleTix.Core.Model;
using TelleTix.Core.Push.SocketIo;

namespace TelleTix.Push
{
    /// <summary>
    /// The user's signal channel: a Socket.IO connection opened with the user's signal token.
    /// Correspondents' typing, file and voice-message activity arrives through OnEvent; the
    /// user's own is sent with the Send methods, the correspondent named by "wmid".
    /// </summary>
    public class WmSignalNotificationSource
    {
        /// <summary>
        /// Address of the signal server; an API address set in the client settings serves the
        /// channel too.
        /// </summary>
        public static string ServerUrl { get; set; } = "https://signal.example/";

        private readonly QuaritroUserModel _user;
        private readonly object _sync = new object();
        private Task<SocketIO> _client;

        public event EventHandler<WmSignalEventArgs> OnEvent;

        public WmSignalNotificationSource(QuaritroUserModel user, IDevicePlatform device)
        {
            _user = user;
        }

        /// <summary>
        /// Connects once; a failed connection is tried again by the next call.
        /// </summary>
        public void StartIfNeeded()
        {
            lock (_sync)
            {
                if (_client == null || _client.IsFaulted)
                {
                    _client = Connect();
                }
            }
        }

        public void Stop()
        {
            Task<SocketIO> client;
            lock (_sync)
            {
                client = _client;
                _client = null;
            }

            client?.ContinueWith(t => t.Result.DisconnectAsync(), TaskContinuationOptions.OnlyOnRanToCompletion);
        }

        private async Task<SocketIO> Connect()
        {
            try
            {
                var token = await _user.WmSignal.Get().ConfigureAwait(false);
                var factory = Resolver.IsRegistered<IClientWebSocketFactory>() ? Resolver.Resolve<IClientWebSocketFactory>() : null;
                var apiUrl = Resolver.Resolve<ICommonClientSettings>().ApiUrl;
                var client = new SocketIO(string.IsNullOrEmpty(apiUrl) ? ServerUrl : apiUrl, new SocketIOOptions
                {
                    Query = new[] { new KeyValuePair<string, string>("token", token) },
                    Transport = factory == null || factory.SupportsWs() ? TransportProtocol.WebSocket : TransportProtocol.Polling,
                });
                if (factory != null)
                {
                    client.HttpClient = factory.CreateSocketHttpClient();
                    client.ClientWebSocketProvider = () => factory.Create(new CookieContainer());
                }

                client.OnAny((name, response) => OnEvent?.Invoke(this, new WmSignalEventArgs(name, GetData(response))));
                await client.ConnectAsync().ConfigureAwait(false);
                return client;
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);
                throw;
            }
        }

        /// <summary>
        /// The first object an event carries, or null.
        /// </summary>
        private static JObject GetData(SocketIOResponse response)
        {
            return JArray.Parse(response.ToString()).First as JObject;
        }

        public Task SendStartTyping(string wmid) => Send("startTyping", wmid);

        public Task SendStopTyping(string wmid) => Send("stopTyping", wmid);

        public Task SendStartSendingFile(string wmid) => Send("sendFileStarted", wmid);

        public Task SendStopSendingFile(string wmid) => Send("sendFileFinished", wmid);

        public Task SendStartRecordingAudio(string wmid) => Send("sendAudioMessageStarted", wmid);

        public Task SendStopRecordingAudio(string wmid) => Send("sendAudioMessageFinished", wmid);

        /// <summary>
        /// Nothing is sent while the channel is not connected; a failed send is only logged.
        /// </summary>
        private async Task Send(string type, string wmid)
        {
            try
            {
                var task = _client;
                if (task == null || !task.IsCompleted || task.IsFaulted)
                {
                    return;
                }

                var client = task.Result;
                if (client.Connected)
                {
                    await client.EmitAsync(type, new JObject { ["wmid"] = wmid }.ToString()).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);
            }
        }
    }
}
