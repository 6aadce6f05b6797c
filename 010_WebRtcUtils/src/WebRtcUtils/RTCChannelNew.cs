using System; 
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
        private SocketIO.Client.Socket _socket;
        private readonly MessageHandler _messageHandler;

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
        /// Returns false only when connect has never run; a created but disconnected socket still
        /// accepts the emit.
        /// </summary>
        public bool sendMessage(string e, JObject obj)
        {
            if (_socket != null)
            {
                JSONObject js = new JSONObject(obj.ToString(Newtonsoft.Json.Formatting.None));
                _socket.Emit(e, js, new Ack(_messageHandler));
                return true;
            }
            return false;
        }

        public bool sendMessage(string e, JSONObject obj)
        {
            if (_socket != null)
            {         
                _socket.Emit(e, obj, new Ack(_messageHandler));
                return true;
            }
            return false;
        }
        public void close()
        {
            _socket?.Disconnect();
        }

        public void disconnectFromRoom()
        {
            // Unlike close, Java exceptions from the disconnect are swallowed here.
            try { _socket?.Disconnect(); } catch (Java.Lang.Exception) { }
        }

   
        public bool isConnecting() => socketConnecting;
        public bool isConnected()  => _socket?.IsConnected ?? false;

        public bool connect(string roomName, string url, string userName)
        {
            // Returns true even when already connected; the flag is set then too, and clears only
            // on a disconnect or auth reply.
            socketConnecting = true;
            this.roomName   = roomName;
            this.userName   = userName;
            // A socket is created once; later calls only reconnect it, so a different url is
            // ignored after the first call.
            if (_socket == null) 
            {
                _socket = connectInternal(url);
            } 
            else if (!_socket.IsConnected) 
            {
                socketConnect(_socket);
            }
            return true;
        }
        

        //--------------------------------------------------------------
        //  private helpers
        //--------------------------------------------------------------
        private SocketIO.Client.Socket connectInternal(string url)
        {
            SocketIO.Client.IO.Options opts = new SocketIO.Client.IO.Options();
            opts.Transports       = new string[] { "websocket", "polling" };
            // Reconnection is off, so after a drop the socket stays down until connect is called
            // again, which reuses this socket instead of building a new one.
            opts.Reconnection     = false;
            opts.ReconnectionAttempts = 0;
            opts.ReconnectionDelay    = 2000;
            // With the delay of 2000 this is 2000 * 3 / 2 = 3000 ms; integer math multiplies first
            // so nothing is lost.
            opts.ReconnectionDelayMax = opts.ReconnectionDelay * 3/2;
            opts.Timeout          = 2900;

            var socket = SocketIO.Client.IO.Socket(url, opts);
            // Assigned before the listeners below are added, because setRequestHeaders and the
            // loop read the field.
            _socket    = socket;
            setRequestHeaders();

            // All four server events go to the same handler as raw text; the event name itself is
            // not passed on.
            foreach (string evt in new[] { "easyrtcMsg", "easyrtcCmd", "easyrtcAuth", "setVideoDisabled" })
            {
                _socket.On(evt, new EmitterListener(_messageHandler));
            }

            // The reason is the first argument as text, or null when the event carries none.
            socket.On("disconnect", new ActionEmitterListener(args =>
                onDisconnected(args.Length > 0 ? args[0]?.ToString() : null)));

            socket.On("connect", new ActionEmitterListener(args => onConnected()));

            socketConnect(socket);
            return socket;
        }

        private void onDisconnected(string reason)
        {
            socketConnecting = false;
            WriteLog("RTCChannelNew RSocketDisconnect, reason: " + reason);
            _messageHandler.onSocketDisconnect(reason);
        }

        private static void WriteLog(string msg) { }

        private void onConnected()
        {
           // Any Java throwable here is swallowed, so a failed auth send leaves socketConnecting
           // true and reports nothing.
           try { 
            WriteLog("RTCChannelNew socket connected");
            connectedSocketId = _socket.Id;
            // Auth is sent on every connect event, so a socket reconnected through connect signs
            // in again with the latest room and user name.
            sendAuth(roomName, userName);
           } catch (Java.Lang.Throwable) { }
        }

        private void sendAuth(string roomName, string userName)
        {
            JSONObject authMsg = ServerMsgUtils.MakeConnectJSON(roomName, userName);
            _socket.Emit("easyrtcAuth", authMsg, new ActionAck(rj =>
            {   
                // The connecting flag clears only when the server answers the auth emit, not on
                // the transport connect, so isConnecting stays true through sign-in.
                socketConnecting = false; 
                // An auth reply with no arguments skips onMessage but still reports the connect.
                if (rj.Length != 0) _messageHandler.onMessage(rj[0].ToString());
                _messageHandler.onSocketConnect();
            }));
        }


        private void socketConnect(SocketIO.Client.Socket socket)
        {
            if (socket != null) socket.Connect();
        }

        private void setRequestHeaders()
        {
            _socket.Manager.On("transport", new ActionEmitterListener(transportName =>
            {
                WriteLog($"connectToServer socket transportName: {transportName}");
            }));
        }

        //--------------------------------------------------------------
        //  Emitter / callback wrappers
        //--------------------------------------------------------------
        private class EmitterListener : Java.Lang.Object ,EngineIO.Emitter.IListener
        {
            private readonly MessageHandler _h;
            public EmitterListener(MessageHandler h) => _h = h;

            public void Call(params Java.Lang.Object[] args)
            {
                // Events with no arguments are dropped.
                if (args.Length != 0) _h?.onMessage(args[0].ToString());
            }
        }

        private class ActionEmitterListener : Java.Lang.Object, EngineIO.Emitter.IListener
        {
            private readonly Action<Java.Lang.Object[]> _h;
            public ActionEmitterListener(Action<Java.Lang.Object[]> a) => _h = a;

            public void Call(params Java.Lang.Object[] args) => _h?.Invoke(args);
        }
        
        private class Ack : Java.Lang.Object, SocketIO.Client.IAck
        {
            private readonly MessageHandler _h;
            public Ack(MessageHandler h) => _h = h;

            public void Call(params Java.Lang.Object[] args)
            {
                if (args.Length != 0) _h?.onMessage(args[0].ToString());
            }
        }

        private class ActionAck : Java.Lang.Object,SocketIO.Client.IAck
        {
            private readonly Action<Java.Lang.Object[]> _a;
            public ActionAck(Action<Java.Lang.Object[]> a) => _a = a;
            public void Call(params Java.Lang.Object[] args) => _a?.Invoke(args);
        }
    }
}
