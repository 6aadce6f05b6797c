/*
 * Wraps a Socket.IO client as a signalling channel that pushes incoming messages and connection
 * changes to a MessageHandler. connect stores the room and user names, creates the socket on the
 * first call (or reconnects the existing one) and starts connecting. When the connection opens, an
 * easyrtcAuth message is sent using those stored names. Its acknowledgement clears the connecting
 * flag, passes on the first reply and reports the connection as up. Each event and acknowledgement
 * argument reaches the handler as raw JSON text through Calls, and outgoing payloads are turned
 * into System.Text.Json elements by Json.
 */
using System; 
using System.Linq;
using System.Runtime.CompilerServices; 
using Java.IO;
using Java.Lang;
using Newtonsoft.Json.Linq; 
using Org.Json; 

namespace WebRtcUtils
{
    // ------------------------------------------------------------------
    //  MAIN CLASS
    // ------------------------------------------------------------------
    public class RTCChannelNew : IRTCChannel
    {
        /// <summary>
        /// Created on the first connect call and never set back to null, so later connect calls
        /// reuse the same client.
        /// </summary>
        private SocketIOClient.SocketIO _socket;
        private readonly MessageHandler _messageHandler;

        /// <summary>
        /// Set true by connect. Cleared when the auth acknowledgement arrives or the socket
        /// disconnects, so isConnecting also covers the wait for auth.
        /// </summary>
        private bool socketConnecting;
        private string roomName;
        private string userName;
        private string version;
        private string connectedSocketId;

        public RTCChannelNew(MessageHandler handler, string version)
        {
            _messageHandler = handler;
            this .version = version;
        }


        /// <summary>
        /// The JObject is written out as compact JSON text, parsed into a JSONObject, and then
        /// parsed again by Json into the element that gets emitted. Returns false only when connect
        /// has never run, not when the socket is merely disconnected.
        /// </summary>
        public bool sendMessage(string e, JObject obj)
        {
            if (_socket != null)
            {
                JSONObject js = new JSONObject(obj.ToString(Newtonsoft.Json.Formatting.None));
                // The server's acknowledgement goes through Ack, so its first argument reaches
                // onMessage as raw JSON text.
                _socket.EmitAsync(e, Calls(new Ack(_messageHandler).Call), Json(js));
                return true;
            }
            return false;
        }

        public bool sendMessage(string e, JSONObject obj)
        {
            if (_socket != null)
            {         
                _socket.EmitAsync(e, Calls(new Ack(_messageHandler).Call), Json(obj));
                return true;
            }
            return false;
        }
        public void close()
        {
            _socket?.DisconnectAsync();
        }

        public void disconnectFromRoom()
        {
            try { _socket?.DisconnectAsync(); } catch (Java.Lang.Exception) { }
        }

   
        public bool isConnecting() => socketConnecting;
        public bool isConnected()  => _socket?.Connected ?? false;

        /// <summary>
        /// The names must be stored before connecting, because onConnected reads them to build the
        /// auth message. If the socket is already connected, only the names change and no new auth
        /// is sent. The method always returns true.
        /// </summary>
        public bool connect(string roomName, string url, string userName)
        {
            socketConnecting = true;
            this.roomName   = roomName;
            this.userName   = userName;
            if (_socket == null) 
            {
                _socket = connectInternal(url);
            } 
            else if (!_socket.Connected) 
            {
                socketConnect(_socket);
            }
            return true;
        }
        

        //--------------------------------------------------------------
        //  private helpers
        //--------------------------------------------------------------
        private SocketIOClient.SocketIO connectInternal(string url)
        {
            SocketIOClient.SocketIOOptions opts = new SocketIOClient.SocketIOOptions();
            opts.Transport        = SocketIOClient.Transport.TransportProtocol.WebSocket;
            opts.Reconnection     = false;
            opts.ReconnectionAttempts = 0;
            opts.ReconnectionDelay    = 2000;
            // With the 2000 ms delay this gives 2000 * 3 / 2 = 3000 ms.
            opts.ReconnectionDelayMax = (int)opts.ReconnectionDelay * 3/2;
            opts.ConnectionTimeout = TimeSpan.FromMilliseconds(2900);

            var socket = new SocketIOClient.SocketIO(url, opts);
            // Assigned here as well as by the caller, because setRequestHeaders and the event
            // registration below read _socket before connectInternal returns.
            _socket    = socket;
            setRequestHeaders();

            // Each of these events forwards only its first argument to onMessage.
            foreach (string evt in new[] { "easyrtcMsg", "easyrtcCmd", "easyrtcAuth", "setVideoDisabled" })
            {
                _socket.On(evt, Calls(new EmitterListener(_messageHandler).Call));
            }

            // The reason is the client's text for it.
            socket.OnDisconnected += (s, reason) => onDisconnected(reason);

            socket.OnConnected += (s, args) => onConnected();

            socketConnect(socket);
            return socket;
        }

        private void onDisconnected(string reason)
        {
            // A disconnect that arrives before the auth acknowledgement would otherwise leave
            // isConnecting reporting true.
            socketConnecting = false;
            WriteLog("RTCChannelNew RSocketDisconnect, reason: " + reason);
            _messageHandler.onSocketDisconnect(reason);
        }

        private static void WriteLog(string msg) { }

        private void onConnected()
        {
           try { 
            WriteLog("RTCChannelNew socket connected");
            connectedSocketId = _socket.Id;
            // Uses the names from the most recent connect call, so a reconnect authenticates again
            // with them.
            sendAuth(roomName, userName);
           } catch (Java.Lang.Throwable) { }
        }

        private void sendAuth(string roomName, string userName)
        {
            JSONObject authMsg = ServerMsgUtils.MakeConnectJSON(roomName, userName);
            _socket.EmitAsync("easyrtcAuth", Calls(new ActionAck(rj =>
            {   
                socketConnecting = false; 
                // An acknowledgement with no arguments skips onMessage, but onSocketConnect is
                // still called.
                if (rj.Length != 0) _messageHandler.onMessage(rj[0].ToString());
                _messageHandler.onSocketConnect();
            }).Call), Json(authMsg));
        }


        private void socketConnect(SocketIOClient.SocketIO socket)
        {
            if (socket != null) socket.ConnectAsync();
        }

        private void setRequestHeaders()
        {
            WriteLog($"connectToServer socket transportName: {_socket.Options.Transport}");
        }

        // The served client hands an event's or ack's arguments as JSON; the wrappers take them as text.
        private static Action<SocketIOClient.SocketIOResponse> Calls(Action<Java.Lang.Object[]> call) =>
            r => call(Enumerable.Range(0, r.Count).Select(i => (Java.Lang.Object)r.GetValue(i).GetRawText()).ToArray());

        private static System.Text.Json.JsonElement Json(JSONObject obj) => System.Text.Json.JsonDocument.Parse(obj.ToString()).RootElement;

        //--------------------------------------------------------------
        //  Emitter / callback wrappers
        //--------------------------------------------------------------
        private class EmitterListener : Java.Lang.Object
        {
            private readonly MessageHandler _handler;
            public EmitterListener(MessageHandler h) => _handler = h;

            /// <summary>
            /// Arguments beyond the first are dropped. An empty argument list does nothing.
            /// </summary>
            public void Call(params Java.Lang.Object[] args)
            {
                if (args.Length != 0) _handler?.onMessage(args[0].ToString());
            }
        }

        private class ActionEmitterListener : Java.Lang.Object
        {
            private readonly Action<Java.Lang.Object[]> _action;
            public ActionEmitterListener(Action<Java.Lang.Object[]> a) => _action = a;

            public void Call(params Java.Lang.Object[] args) => _action?.Invoke(args);
        }
        
        private class Ack : Java.Lang.Object
        {
            private readonly MessageHandler _handler;
            public Ack(MessageHandler h) => _handler = h;

            /// <summary>
            /// The argument is already raw JSON text, so a string reply reaches onMessage with its
            /// quotes, for example "ok" arrives as "\"ok\"".
            /// </summary>
            public void Call(params Java.Lang.Object[] args)
            {
                if (args.Length != 0) _handler?.onMessage(args[0].ToString());
            }
        }

        private class ActionAck : Java.Lang.Object
        {
            private readonly Action<Java.Lang.Object[]> _action;
            public ActionAck(Action<Java.Lang.Object[]> a) => _action = a;
            /// <summary>
            /// Used by sendAuth to run its lambda on the acknowledgement arguments.
            /// </summary>
            public void Call(params Java.Lang.Object[] args) => _action?.Invoke(args);
        }
    }
}
