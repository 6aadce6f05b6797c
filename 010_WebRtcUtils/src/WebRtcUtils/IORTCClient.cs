/*
 * Runs the signalling side of WebRTC calls over a socket channel. It joins a room and turns
 * outgoing SDP, ICE candidates and control notices into JSON messages. It parses incoming JSON
 * into callbacks on a SignalingEvents sink. Connecting, incoming messages, offers, error reports
 * and disconnecting all run as tasks on one single-thread executor, so they see room state in the
 * order they were posted. A token message gives this client its own id, the ICE servers and the
 * room's member list, and it moves the state to CONNECTED. Ids from earlier, dropped socket
 * sessions are remembered, so room entries and candidates that still carry them are ignored.
 */
using System;
using System.Runtime.CompilerServices;
using System.Reflection;
using Android.Util;
using Newtonsoft.Json.Linq;
using Java.Util.Concurrent;
using Org.Json;
using Org.Webrtc;
using System.Collections.Generic;
using System.Linq;
using TelleTix.WebRtc;
using IceServer = Org.Webrtc.PeerConnection.IceServer;


namespace WebRtcUtils
{
    /// <summary>
    /// Acts as the client that callers drive (connect, send SDP and candidates, disconnect). It is
    /// also the handler the channel calls back with raw messages and socket connect or disconnect
    /// events.
    /// </summary>
    public class IORTCClient: IAppRTCClient ,MessageHandler
    {
        /// <summary>
        /// NEW until a token arrives, then CONNECTED. It becomes CLOSED after disconnectFromRoom
        /// and ERROR after the first reported error. connectToRoom may set any starting value.
        /// </summary>
        public enum ConnectionState : int { NEW, CONNECTED, CLOSED, ERROR }
        private const string TAG = "IORTCClient";

        /// <summary>
        /// Maps a remote member id to the username seen for it in the first token's room list.
        /// onUserClearedMayCall reads it back; a missing id gives a null name.
        /// </summary>
        Dictionary<string,string> savedNames = new Dictionary<string, string>();
        /// <summary>
        /// Own ids that were current when the socket dropped. Room updates, removals and candidates
        /// that carry one of these ids are skipped.
        /// </summary>
        private List<string> disconnectedList = new List<string>();

        const string SOCKET_IO_URL_NEW =  "https://signal.example";

        /// <summary>
        /// A single worker thread, so every task posted through Execute runs one at a time in
        /// posting order.
        /// </summary>
        private readonly IExecutorService executor;

        private ConnectionState roomState;
        private RoomConnectionParameters connectionParameters = null;
        /// <summary>
        /// Holds the id from the previous session between a reconnect and the next token. A
        /// non-empty value makes onToken send rename requests instead of join callbacks. onToken
        /// empties it again.
        /// </summary>
        private string prevEasyrtcID = "";
        private string easyrtcID = "";
        private string otherId = "";
        private bool isInitiator;
        /// <summary>
        /// Passed to the join callback for members found in the token's room list. It is set back
        /// to true on connect and on a new id, and to false when the room held nobody else.
        /// </summary>
        private bool sendOffers = true;
        private List<IceServer> iceServers;
        private readonly SignalingEvents events;
        IRTCChannel rtcChannel = null;
        /// <summary>
        /// Copied from the last token and added to every outgoing SDP message.
        /// </summary>
        string serverTime;

        private CallMode callMode = CallMode.Unknown;

        private string version;
        /// <summary>
        /// Only stores its arguments and creates the executor. No connection is made until
        /// connectToRoom is called.
        /// </summary>
        public IORTCClient(SignalingEvents events, CallMode callMode, string version)
        {
            executor = Executors.NewSingleThreadExecutor();
        
            this.version = version;
            this.callMode = callMode;
            this.events = events;
            roomState = ConnectionState.NEW;
        }

        static void WriteLog(string msg)
        {
          
        }


        public string getOwnEasyRtcId()
        {
            return easyrtcID;
        }

        /// <summary>
        /// Asks another member to confirm it is alive. That member's handleMessage answers with an
        /// iAmAlive message, which reaches onAmAlive here.
        /// </summary>
        public void sendAreYouAlive(string otherEasyRTCID)
        {
            Org.Json.JSONObject json = new Org.Json.JSONObject();
            try
            {
                jsonPut(json, "msgType", "areYouAlive");
                jsonPut(json, "msgData", "0"); //easyrtcsid.js  type SendAreYouAlive 
                jsonPut(json, "targetEasyrtcid", otherEasyRTCID);

            }
            catch (Exception e)
            {
                Log.Error(TAG, "sendAreYouAlive error",e);
                return;
            }
            sendMessage("easyrtcMsg", json);
           
        }

        // Asynchronously connect to an RTC channel using socket server.
        public void connectToRoom(RoomConnectionParameters connectionParameters, ConnectionState initRoomState)
        {
            WriteLog("IORTCClient " + MethodBase.GetCurrentMethod().Name + " " + easyrtcID);

            // The old id is moved aside and cleared. Until the next token sets a new id,
            // doSendLocalIceCandidate drops candidates, and onToken sees prevEasyrtcID and sends
            // renames instead of fresh joins.
            if (!string.IsNullOrEmpty(easyrtcID))
            {
                prevEasyrtcID = easyrtcID;
                easyrtcID = "";
            }

            sendOffers = true;
            this.connectionParameters = connectionParameters;
            // Opening the channel happens on the executor, so it runs after any tasks already
            // queued, such as a pending disconnect.
            Execute(
             () => { connectToRoomInternal(initRoomState); });
        }
       

        private void connectToRoomInternal(ConnectionState initRoomState)
        {
            // The caller picks the starting state, so a reconnect can begin in a state other than
            // NEW.
            this.roomState = initRoomState;
            // A new channel is made on each connect. The old one is dropped without being closed
            // here.
            this.rtcChannel = new RTCChannelNew(this, version);
            try
            {
                rtcChannel.connect(connectionParameters.roomId, getWssUrl(), connectionParameters.userName);
            }
            catch (Exception e)
            {
                // A failure while opening the channel becomes a channel error through reportError,
                // not an exception for the caller.
                _onError(e);
            }
            
        }

        
        /// <summary>
        /// Turns any channel exception into one error report. It uses the exception's message when
        /// there is one and a fixed text otherwise.
        /// </summary>
        private void _onError(Exception socketIOException)
        {
            var msg = socketIOException?.Message;
            IORTCClient.WriteLog(socketIOException != null ? socketIOException.Message : null);
            IORTCClient.WriteLog(socketIOException != null ? socketIOException.StackTrace : null);
            if (msg != null)
            {
                reportError("SocketIO error: " +msg);
            }
            else
            {
                reportError("SocketIO unknown error");
            }
        }

     

        private void Execute(Action a)
        {
            this.executor.Execute(new Java.Lang.Runnable(a));
        }

        private void reportError(string errorMessage)
        {
            IORTCClient.WriteLog(errorMessage);
            // The state change and the callback are posted as a new task. When called from a task
            // already on the executor, they happen after that task ends.
            Execute(() =>
            {
              

                // onChannelError fires only once per failure run: later errors are ignored while
                // the state stays ERROR. Only connectToRoom gives it a new state.
                if (this.roomState != ConnectionState.ERROR)
                {
                    this.roomState = ConnectionState.ERROR;
                    this.events.onChannelError(errorMessage);
                }
            });
        }

        // Send local offer SDP to the other participant.
        public void sendOfferSdp(SessionDescription sdp, string otherEasyRtcId)
        {
            WriteLog("IORTCClient " + MethodBase.GetCurrentMethod().Name + " otherEasyRtcId="+ otherEasyRtcId);
            Execute(() =>
            {
                // The state is checked on the executor, after any queued token has moved it to
                // CONNECTED. An offer made before the token is reported as an error and not sent.
                if (roomState != ConnectionState.CONNECTED)
                {
                    reportError("Sending offer SDP in non connected state.");
                    return;
                }
                sendSDP(sdp, otherEasyRtcId, "offer");
            });
        }

        public void sendAnswerSdp(SessionDescription sdp, string otherEasyRtcId)
        {
            WriteLog("IORTCClient " + MethodBase.GetCurrentMethod().Name + " otherEasyRtcId=" + otherEasyRtcId);
            // In loopback mode there is no remote side, so no answer is sent. Unlike offers,
            // answers do not check the room state.
            if (connectionParameters.loopback)
            {
                Log.Error(TAG,"Sending answer in loopback mode.");
                return;
            }
            Execute(() => { sendSDP(sdp, otherEasyRtcId, "answer"); });
        }

        public void sendLocalIceCandidate(IceCandidate candidate, string otherEasyRtcId)
        {
            WriteLog("IORTCClient " + MethodBase.GetCurrentMethod().Name + " otherEasyRtcId=" + otherEasyRtcId);
            // Unlike SDP, candidates are sent straight away on the caller's thread, not through
            // the executor.
            doSendLocalIceCandidate(candidate, otherEasyRtcId);
            
        }

        void doSendLocalIceCandidate(IceCandidate candidate, string otherEasyRtcId)
        {
            // Without our own id (between connectToRoom and the next token) a candidate cannot
            // name its sender, so it is dropped.
            if (string.IsNullOrEmpty(easyrtcID) )
            {
                return;
            }
            if (string.IsNullOrEmpty(otherEasyRtcId))
            {
                return;
            }

            try
            {
                Org.Json.JSONObject o = new Org.Json.JSONObject();
                // label is the m-line index and id is the media id. onCandidate reads the same
                // three keys back when a candidate arrives.
                jsonPut(o, "label", candidate.SdpMLineIndex);
                jsonPut(o, "id", candidate.SdpMid);
                jsonPut(o, "candidate", candidate.Sdp);

                Org.Json.JSONObject json = new Org.Json.JSONObject();
                jsonPut(json, "msgType", "candidate");
                jsonPut(json, "targetEasyrtcid", otherEasyRtcId);
                jsonPut(json, "senderEasyrtcid", easyrtcID);
                jsonPut(json, "msgData", o);
                sendMessage("easyrtcCmd", json);
            }
            catch ( Exception  e)
            {

            }
           
        }

        /// <summary>
        /// Tells one member that this user is leaving. A build failure returns false; otherwise the
        /// channel's send result is returned.
        /// </summary>
        public bool sendUserExitingMessage(string otherEasyRTCID)
        {
            WriteLog("IORTCClient " + MethodBase.GetCurrentMethod().Name + " otherEasyRtcId=" + otherEasyRTCID);
            Org.Json.JSONObject json = new Org.Json.JSONObject();
            try
            {
                jsonPut(json, "msgType", "userExiting");
                jsonPut(json, "msgData", "0");
                jsonPut(json, "targetEasyrtcid", otherEasyRTCID);
            }
            catch (Java.Lang.Throwable)
            {
                return false;
            }
            return sendMessage("easyrtcMsg", json);
        }

        /// <summary>
        /// Sent in reply to a renameUser message (see onRenameUser). The receiver treats it as
        /// permission to start a call with us.
        /// </summary>
        public bool sendUserClearedMayCall(string otherEasyRTCID)
        {
            WriteLog("IORTCClient " + MethodBase.GetCurrentMethod().Name + " otherEasyRtcId=" + otherEasyRTCID);
            Org.Json.JSONObject json = new Org.Json.JSONObject();
            try
            {
                jsonPut(json, "msgType", "userClearedMayCall");
                jsonPut(json, "msgData", "0");
                jsonPut(json, "targetEasyrtcid", otherEasyRTCID);
            }
            catch (Exception e)
            {
                Log.Error(TAG, "sendUserClearedMayCall make message error", e);
                return false;
            }
            return sendMessage("easyrtcMsg", json);
        }

        /// <summary>
        /// msgData carries the old id. The receiver maps that old id to our current sender id in
        /// onRenameUser.
        /// </summary>
        public bool renameUserMessage(string oldEasyRtcId, string targetEasyRtcId)
        {
            WriteLog("IORTCClient " + MethodBase.GetCurrentMethod().Name + " targetEasyRtcId=" + targetEasyRtcId);
            Org.Json.JSONObject json = new Org.Json.JSONObject();
            try
            {
                jsonPut(json, "msgType", "renameUser");
                jsonPut(json, "msgData", oldEasyRtcId);
                jsonPut(json, "targetEasyrtcid", targetEasyRtcId);
            }
            catch (Java.Lang.Throwable e)
            {
                Log.Error(TAG, "renameUserMessage make message error", e);
                return false;
            }
            return sendMessage("easyrtcMsg", json);
        }

        public  bool sendVideoChangeMessage(bool videoOff, string otherEasyRTCID)
        {
            Org.Json.JSONObject json = new Org.Json.JSONObject();
            try
            {
                // Two notices are sent, VideoOn/VideoOff and then enableCam/disableCam. The
                // receiver's handleMessage treats both pairs the same way.
                jsonPut(json, "msgType", videoOff ? "VideoOff" : "VideoOn");
                jsonPut(json, "msgData", "0");
                jsonPut(json, "targetEasyrtcid", otherEasyRTCID);

               
            }
            catch (Java.Lang.Throwable e)
            {
                Log.Error(TAG, "sendVideoChangeMessage make message error", e);
                return false;
            }

            sendMessage("easyrtcMsg", json);

            Org.Json.JSONObject json2 = new Org.Json.JSONObject();
            try
            {
                jsonPut(json2, "msgType", videoOff ? "disableCam" : "enableCam");
                jsonPut(json2, "msgData", "0");
                jsonPut(json2, "targetEasyrtcid", otherEasyRTCID);

            }
            catch (Java.Lang.Throwable e)
            {
                Log.Error(TAG, "sendVideoChangeMessage make message error", e);
                return false;
            }

            sendMessage("easyrtcMsg", json2);

            return false;
        }

        /// <summary>
        /// Sends the camera state to the server for the whole room, not to one member. It gives up
        /// with false when there are no connection parameters, no room name or no own id yet.
        /// </summary>
        public bool sendVideoChangeMessage(bool videoOn)
        {
            if (connectionParameters == null)

            {
                return false;
            }

            string roomName = connectionParameters.roomId;
            if (string.IsNullOrEmpty(roomName))
            {
                return false;
            }
            string easyrtcid = getOwnEasyRtcId();
            if (string.IsNullOrEmpty(easyrtcid))
            {
                return false;
            }

            Org.Json.JSONObject json = new Org.Json.JSONObject();
            try
            {
                jsonPut(json, "camerastate", videoOn);
                jsonPut(json, "roomname", roomName);
                jsonPut(json, "easyrtcid", easyrtcid);
            }
            catch (Java.Lang.Throwable e)
            {
                Log.Error(TAG, "sendVideoChangeMessage2 make message error", e);
                return false;
            }

            // This message has no msgType. Receivers pass it to handlePlainMessage, which reads
            // camerastate and easyrtcid.
            return sendMessage("setVideoDisabled", json);
        }

       

        /// <summary>
        /// Sends a chat text to one member. Nothing is sent when either argument is null. The
        /// receiver gets it in onTextMessage.
        /// </summary>
        public bool sendMessage(string targetEasyrtcid,string msg)
        {
            if (targetEasyrtcid != null && msg != null)
            {
                Org.Json.JSONObject json = new Org.Json.JSONObject();
                try
                {
                    jsonPut(json, "msgType", "incommingTextMessage");
                    jsonPut(json, "msgData", msg);
                    jsonPut(json, "targetEasyrtcid", targetEasyrtcid);
                }
                catch (Exception e)
                {
                    Log.Error(TAG, "sendMessage make message error", e);
                }

                sendMessage("easyrtcMsg", json);
            }
            return true;
        }

        // Disconnect from the room.
        public void disconnectFromRoom()
        {
            Execute(disconnectFromRoomInternal);
        }

        /// <summary>
        /// Runs on the executor, so sends already queued go out before the channel closes. The
        /// state becomes CLOSED even if the room never connected.
        /// </summary>
        private void disconnectFromRoomInternal()
        {
            WriteLog("Disconnect. Room state: " + roomState.ToString());
            if (roomState == ConnectionState.CONNECTED)
            {
                IORTCClient.WriteLog("Closing room.");
            }
            roomState = ConnectionState.CLOSED;
            rtcChannel?.close();
        }

        private void sendSDP(SessionDescription messageSDP, string otherEasyRtcId , string tag)
        {
            Org.Json.JSONObject para = new Org.Json.JSONObject();
            Org.Json.JSONObject musgData = new Org.Json.JSONObject();
            // The canonical type text ("offer" or "answer") is used both as the message type and
            // inside the SDP payload. The receiver's handleMessage switches on that type.
            string type = messageSDP.SdpType.CanonicalForm();
            try
            {
                jsonPut(para, "type", type);
                jsonPut(para, "sdp", messageSDP.Description);
                jsonPut(musgData, "msgType", type);
                jsonPut(musgData, "msgData", para);
                jsonPut(musgData, "targetEasyrtcid", otherEasyRtcId);
                jsonPut(musgData, "serverTime", serverTime);
            }
            catch ( Exception e)
            {

                // If the JSON cannot be built, nothing is sent and no error is reported.
                return;
            }

            sendMessage("easyrtcCmd", musgData);
        }

        /// <summary>
        /// Sends one message on the channel under the given event name. With no channel yet it
        /// returns false. A send exception is turned into a channel error through _onError, and
        /// false is returned.
        /// </summary>
        bool sendMessage(string mDesName, Org.Json.JSONObject json)
        {
            try
            {
                return rtcChannel?.sendMessage(mDesName, json) ?? false;
            }
            catch (Exception ex)
            {
                _onError(ex);
            }
            return  false;
        }

      

        /// <summary>
        /// Sends each message to a handler by its msgType. Messages with no msgType go to
        /// handlePlainMessage. Unknown types are ignored. It runs on the executor, inside
        /// onMessage's try block.
        /// </summary>
        void handleMessage(JObject jsonObj)
        {
            var type = (string)jsonObj["msgType"];

            if (type == null)
            {
                handlePlainMessage(jsonObj);
                return;
            }

            switch (type)
            {
               
                // The token carries our id, the room list and the ICE servers, and it completes
                // the connect.
                case "token":
                    onToken(jsonObj);
                    break;
                case "offer":
                    onOffer(jsonObj);
                    break;
                case "error":
                    onError(jsonObj);
                    break;
                case "answer":
                    onAnswer(jsonObj);
                    break;
                case "roomData":
                    onRoomData(jsonObj);
                    break;
                case "candidate":
                    onCandidate(jsonObj);
                    break;
                case "renameUser":
                    onRenameUser(jsonObj);
                    break;
                case "userExiting":
                    this.events.onUserExiting((string)jsonObj["senderEasyrtcid"]);
                    break;
                case "areYouAlive":
                    // Liveness checks are answered at once, without telling the events sink.
                    sendIAmAlive((string)jsonObj["senderEasyrtcid"]);
                    break; 
                case "userClearedMayCall":
                    onUserClearedMayCall(jsonObj);
                    break;
                case "StartRecord":
                    this.events.onStartRecord();
                    break;
                case "StopRecord":
                    this.events.onStopRecord();
                    break;
                case "VideoOff":
                    this.events.onVideoStateChange((string)jsonObj["senderEasyrtcid"],false);
                    break;
                case "VideoOn":
                    this.events.onVideoStateChange((string)jsonObj["senderEasyrtcid"], true);
                    break;
                // The enableCam/disableCam pair gives the same callback as VideoOn/VideoOff, so
                // either pair from a sender updates its video state.
                case "disableCam":
                    this.events.onVideoStateChange((string)jsonObj["senderEasyrtcid"], false);
                    break;
                case "enableCam":
                    this.events.onVideoStateChange((string)jsonObj["senderEasyrtcid"], true);
                    break;  
                case "iAmAlive":
                    this.events.onAmAlive((string)jsonObj["senderEasyrtcid"]);
                    break;
                case "incommingTextMessage":
                    onTextMessage(jsonObj);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Handles the room-wide camera notice made by sendVideoChangeMessage(bool). It needs both
        /// camerastate and easyrtcid. A missing camerastate counts as camera off.
        /// </summary>
        void handlePlainMessage(JObject obj)
        {
            if (obj.ContainsKey("camerastate"))
            {
                var easyrtcId = (string)obj["easyrtcid"];
                if (easyrtcId != null)
                {
                    JToken cs = obj["camerastate"];
                    bool camerastate = cs == null ? false : ((bool)cs);

                    this.events.onVideoStateChange(easyrtcId, camerastate);
                }      
            }          
        }

       

        bool sendIAmAlive(string otherEasyRTCID)
        {
            Org.Json.JSONObject json = new Org.Json.JSONObject();
            try
            {
                jsonPut(json, "msgType", "iAmAlive");
                jsonPut(json, "msgData", "0");
                jsonPut(json, "targetEasyrtcid", otherEasyRTCID);
            }
            catch (Java.Lang.Throwable)
            {
                return false;
            }
            return sendMessage("easyrtcMsg", json);
        }

        // An API address set in the client settings serves the signalling too.
        static string getWssUrl()
        {
            var apiUrl = TelleTix.Core.Ioc.Resolver.Resolve<App.Core.Settings.ICommonClientSettings>().ApiUrl;
            // An empty or null ApiUrl falls back to the built-in address.
            var wssUrl = string.IsNullOrEmpty(apiUrl) ? SOCKET_IO_URL_NEW : apiUrl;
          
            return wssUrl;
        }

        void onTextMessage(JObject jsonObj)
        {
            string msgData = (string)jsonObj["msgData"];
            string otherEasyrtcId = (string)jsonObj["senderEasyrtcid"];
            if (msgData != null && otherEasyrtcId != null)
            {
               
                this.events.onTextMessage(otherEasyrtcId, msgData);
            }
        }

        /// <summary>
        /// Called when a renamed member allows us to call again. It builds SignalingParameters
        /// marked as initiator, so this side makes the offer again.
        /// </summary>
        private void onUserClearedMayCall(JObject jsonObj)
        {
            WriteLog("IORTCClient " + MethodBase.GetCurrentMethod().Name +" " + jsonObj.ToString());

            string otherEasyrtcId = (string)jsonObj["senderEasyrtcid"];
            // Prefers the id the sender aimed at, which may be our old id. It falls back to our
            // current id.
            string ourEasyrtcId = (string)jsonObj["targetEasyrtcid"] ?? easyrtcID;
            if (otherEasyrtcId != null)
            {
                string userName;
                savedNames.TryGetValue(otherEasyrtcId, out userName);

                this.events.onUserClearedMayCall(new SignalingParameters(this.iceServers, true, ourEasyrtcId, getWssUrl(), getWssUrl(), null, null), otherEasyrtcId, userName);
            }
            else
            {
                WriteLog("IORTCClient " + MethodBase.GetCurrentMethod().Name + " senderEasyrtcid is null");
            }
        }

        /// <summary>
        /// Builds the ICE server list from msgData.iceConfig.iceServers. It returns null when there
        /// is no iceConfig or the array is empty. Null entries are skipped, and a missing username
        /// becomes an empty string.
        /// </summary>
        private List<IceServer> getIceServers(JObject msgData)
        {
            List<IceServer> iceServers = null;

            JToken iceConfig = msgData["iceConfig"];
            if (iceConfig != null)
            {
                JToken iceServersArr = iceConfig["iceServers"];


                int iceServerCount = iceServersArr.Count();
                if (iceServerCount > 0)
                {
                    iceServers = new List<IceServer>(iceServerCount);
                    for (int j = 0; j < iceServerCount; ++j)
                    {
                        JToken iptionsJson = iceServersArr[j];
                        if (iptionsJson != null)
                        {
                            var iceServer = new IceServer((string)iptionsJson["url"],
                                                         (string)(iptionsJson["username"]) ?? "",
                                                         (string)iptionsJson["credential"]);
                            iceServers.Add(iceServer);
                        }
                    }

                }
            }

            return iceServers;
        }

        
        /// <summary>
        /// Takes in the server's token. It sets our id and server time, stores the ICE servers, and
        /// sends each relevant member in the room list to the events sink. Then it marks the room
        /// CONNECTED.
        /// </summary>
        void onToken(JObject jsonObj)
        {
            JObject msgData = (JObject)jsonObj["msgData"];
            if (msgData == null)
            {
                reportError("SocketIO error: msgData is null");
                return;
            }

            // A token that arrives while we still have an id means the session was renewed without
            // connectToRoom. The old id is kept so members are renamed, not joined again.
            if (!string.IsNullOrEmpty(easyrtcID))
            {
                prevEasyrtcID = easyrtcID;
                sendOffers = true;
            }

            easyrtcID = (string)msgData["easyrtcid"];
            WriteLog("New easyrtcID=" + easyrtcID);
            serverTime = (string)msgData["serverTime"];

            // A new id that differs from the previous one means the peers must be offered again
            // under the new id.
            if (!string.IsNullOrEmpty(prevEasyrtcID) && prevEasyrtcID != easyrtcID)
            {
                sendOffers = true;
            }

            JObject room = (msgData == null) ? null : getRoom(msgData);
        
            iceServers = getIceServers(msgData);
            string ownusername = null;
            int room_members_count = 0;
            if (room != null)
            {
                JObject room_list = (JObject)room["clientList"];
                string our_id = easyrtcID;
                _ = our_id.Length;
                // The list includes ourselves, so it needs at least two entries to hold another
                // member. For example, {self, B} gives one join and {self} gives none.
                if (room_list != null && room_list.Count > 1)
                {
                    foreach (var item in room_list)
                    {
                        string room_member_id = item.Key;
                        // Our own entry is skipped, but it supplies the username passed to
                        // setRtcData and onConnectSelf.
                        if (our_id == item.Key)
                        {
                            var value = room_list[room_member_id];
                            if (value != null)
                                ownusername = (string)value["username"];

                            continue;
                        }

                        // Entries for our own ids from dropped sessions are still listed by the
                        // server. Treating them as peers would make us call ourselves.
                        if (isOwnPreviousDisconnectedEasyRtcId(room_member_id))
                        {
                            continue;
                        }

                        JToken itemValue = null;

                        // A stream client only connects to members whose room API field marks them
                        // as broadcaster. Everyone else is skipped.
                        if (callMode == CallMode.StreamClient)
                        {
                            var broadcaster = false;
                            itemValue = room_list[room_member_id];
                            if (itemValue != null)
                            {
                                itemValue = itemValue["apiField"]; 
                                if (itemValue != null)
                                {
                                    broadcaster = itemValue["broadcaster"] != null && (bool)itemValue["broadcaster"];
                                }
                            }

                            if (!broadcaster)
                            {
                                continue;
                            }
                        }

                        if (itemValue == null)
                        {
                            itemValue = room_list[room_member_id];
                        }
                        string other_user_name = null;
                        if (itemValue != null)
                        {                  
                            other_user_name = (string)itemValue["username"];
                        }

                        // setRtcData is called once, just before the first member that is actually
                        // used.
                        if (room_members_count == 0)
                        {
                            this.events.setRtcData(easyrtcID, ownusername);

                        }

                        var prevId = prevEasyrtcID;
                        // On a fresh join each member is reported with onJoin. After a reconnect,
                        // a rename with our old id is posted instead, so peers keep the existing
                        // call.
                        if (string.IsNullOrEmpty(prevId))
                        {
                            if (!string.IsNullOrEmpty(other_user_name))
                            {
                                savedNames.Add(room_member_id, other_user_name);
                            }
                            onJoin(room_member_id, other_user_name, sendOffers);
                        }
                        else
                        {
                            Execute(() =>
                                {
                                    this.events.sendRenameUser(prevId);
                                });
                        }
                        room_members_count++;
                    }
                }

                
            }

            // The previous id is used up by this token. Later tokens start joins again unless our
            // id changes once more.
            prevEasyrtcID = "";
            roomState = ConnectionState.CONNECTED;

            // For example, a room holding only ourselves gives zero members. No offers will be
            // sent, and onConnectSelf tells the app it is alone and waiting.
            if (room_members_count == 0)
            {
                sendOffers = false;
                this.events.onConnectSelf(easyrtcID, ownusername);
            }

            // A streamer announces itself after each token, so stream clients joining later can
            // find it by the broadcaster flag.
            if (callMode == CallMode.Streamer)
            {
                sendBroadCast();
            }
        }

        public bool sendBroadCast()
        {
            string roomName = connectionParameters?.roomId;
            if (!string.IsNullOrEmpty(roomName))
            {
 
                // Builds setRoomApiField with {roomName, field: {broadcaster: true}}. Stream
                // clients read that value in onToken as apiField.broadcaster.
                Org.Json.JSONObject json = new Org.Json.JSONObject();
                try
                {
                    jsonPut(json, "msgType", "setRoomApiField");

                    Org.Json.JSONObject msgData = new Org.Json.JSONObject();
                    Org.Json.JSONObject req = new Org.Json.JSONObject();

                    jsonPut(req, "roomName", roomName);
                    Org.Json.JSONObject field = new Org.Json.JSONObject();
                    jsonPut(field, "broadcaster", true);
                    jsonPut(req, "field", field);

                    jsonPut(msgData, "setRoomApiField", req);

                    jsonPut(json, "msgData", msgData);
                }
                catch (Exception e)
                {

                    return false;
                }

                return sendMessage("easyrtcCmd", json);
  
            }

            return false;
        }

        public bool isConnected()
        {
            return rtcChannel != null && rtcChannel.isConnected();
        }

        public bool isConnecting()
        {
            return rtcChannel != null && rtcChannel.isConnecting();
        }

        public bool isConnectedOrConnecting()
        {
            return rtcChannel != null && (rtcChannel.isConnected() || rtcChannel.isConnecting());
        }

        /// <summary>
        /// Applies a remote offer unless we hold a local offer for that sender. With no local
        /// description, an unknown type, or a local answer or pranswer, the offer is passed on with
        /// false as the third argument.
        /// </summary>
        bool onOffer(JObject jsonObj)
        {
            var data = jsonObj["msgData"];
            if (data == null)
            {
                reportError("Received offer null");
                return false;
            }
            string senderEasyrtcid = (string )jsonObj["senderEasyrtcid"];

            var redoSdp = false;

            var currentSdp = this.events.getLocalDescription(senderEasyrtcid);
            if (currentSdp != null)
            {
                var type = currentSdp.SdpType;
                if (type == null)
                {
                    redoSdp = true;
                }
                else if (type == SessionDescription.SessionDescriptionType.Answer ||
                    type == SessionDescription.SessionDescriptionType.Pranswer)
                {
                    redoSdp = true;
                }
            }
            else redoSdp = true;

            if (redoSdp)
            {              
                currentSdp = new SessionDescription(SessionDescription.SessionDescriptionType.Offer, (string)data["sdp"]);
                this.events.onRemoteDescription(currentSdp, senderEasyrtcid, false);
            }

            return true;
        }

        /// <summary>
        /// Applies a remote answer only when our local description for that sender is an offer. It
        /// passes true as the third argument, in contrast with onOffer.
        /// </summary>
        bool onAnswer(JObject jsonObj)
        {
            var data = jsonObj["msgData"];
            if (data == null)
            {
                reportError("Received answer null");
                return false;
            }
            string senderEasyrtcid = (string)jsonObj["senderEasyrtcid"];

            var redoSdp = false;

            var currentSdp = this.events.getLocalDescription(senderEasyrtcid);
            if (currentSdp != null)
            {    
                var type = currentSdp.SdpType;
                if (type == null)
                {
                    redoSdp = false;
                }
                else if (type == SessionDescription.SessionDescriptionType.Offer)
                {
                    redoSdp = true;
                }
            }
            else redoSdp = false;

            if (redoSdp)
            {             
                currentSdp = new SessionDescription(SessionDescription.SessionDescriptionType.Answer, (string)data["sdp"]);
                this.events.onRemoteDescription(currentSdp, senderEasyrtcid, true);
            }     
      
            return true;
        }

        /// <summary>
        /// Reads the room's clientListDelta. updateClient takes priority: if a delta has both
        /// updateClient and removeClient, only the update is handled.
        /// </summary>
        bool onRoomData(JObject jsonObj)
        {
            JObject data = (JObject)jsonObj["msgData"];
            if (data == null)
            {
                return false;
            }

            JObject room = getRoom(data);

            if (room != null)
            {
                JObject deltas = (JObject)room["clientListDelta"];
                if (deltas != null)
                {
                    JObject delta;
                    if ((delta = (JObject)deltas["updateClient"]) != null)
                    {
                        onUpdateClient(data, delta);
                    }
                    else if ((delta = (JObject)deltas["removeClient"]) != null )
                    {
                        onRemoveClient(data, delta);
                    }
                }
            }
            
            return true;
        }

        /// <summary>
        /// msgData holds the sender's old id. The app is told the old and new ids, and the sender
        /// is answered with userClearedMayCall so it can call again.
        /// </summary>
        bool onRenameUser(JObject jsonObj)
        {
            var otherId = (string)jsonObj["msgData"];

            string senderEasyrtcid = (string)jsonObj["senderEasyrtcid"];

            this.events.onRenameUser(otherId, senderEasyrtcid);
            this.sendUserClearedMayCall(senderEasyrtcid);
            return true;
        }

        /// <summary>
        /// Rebuilds the candidate from the id, label and candidate keys used by
        /// doSendLocalIceCandidate. Candidates from our own ids from dropped sessions are ignored.
        /// </summary>
        bool onCandidate(JObject jsonObj)
        {
            JToken data = jsonObj["msgData"];
            if (data == null)
            {
                return false;
            }

            IceCandidate candidate = new IceCandidate(
              (string)data["id"],
              (int)data["label"],
              (string)data["candidate"]);

            string senderEasyrtcid = (string)jsonObj["senderEasyrtcid"];
            if (this.isOwnPreviousDisconnectedEasyRtcId(senderEasyrtcid))
            {
                return false;
            }

            this.events.onRemoteIceCandidate(candidate, senderEasyrtcid);

            return true;
        }

        /// <summary>
        /// A server error only becomes a channel error when it has non-empty errorText.
        /// </summary>
        void onError(JObject jsonObj)
        {
            JObject data = (JObject)jsonObj["msgData"];
            var errorText = (string) data?["errorText"];
            if (!string.IsNullOrEmpty(errorText))
            {
                reportError(errorText);
            }
        }
   
        /// <summary>
        /// Picks this room's entry from msgData.roomData by the room id in connectionParameters, so
        /// connectToRoom must have run first. It returns null when roomData is missing.
        /// </summary>
        JObject getRoom(JObject msgData)
        {
            JObject roomData = (JObject)msgData["roomData"];
            return (JObject)roomData?[this.connectionParameters.roomId];
        }

        /// <summary>
        /// Builds initiator SignalingParameters from our current id and ICE servers for a member
        /// found in the token's room list.
        /// </summary>
        void onJoin(string otherEasyRtcId, string username, bool sendOffers)
        {
            var wssUrl = getWssUrl();
            var wssPostUrl = wssUrl;
            var signalingParameters = new SignalingParameters(
                    iceServers,
                    true,
                    easyrtcID,
                    wssUrl,
                    wssPostUrl,
                    null, null);
           

            onJoin(signalingParameters, otherEasyRtcId, username, sendOffers);
        }

        void onJoin(SignalingParameters signalingParameters, string otherEasyRtcId, string userName, bool sendOffer)
        {
            WriteLog("IORTCClient " + MethodBase.GetCurrentMethod().Name + " otherEasyRtcId=" + otherEasyRtcId + " username=" + userName);

            events.onConnectedToRoom(signalingParameters, otherEasyRtcId, userName, sendOffer);
        }

        /// <summary>
        /// Reports each member added or changed after we joined, apart from ourselves and our
        /// dropped ids. These are marked as not initiator and with sendOffer false, so the new
        /// member is expected to make the offer. One SignalingParameters object is built lazily and
        /// shared by all of them.
        /// </summary>
        void onUpdateClient(JObject msgData, JObject updateClient)
        {
            string our_id = easyrtcID;
            string usernameforLog = easyrtcID;
            string otherUsername = null;
            SignalingParameters signalingParameters = null;
            foreach (var item in updateClient)
            {
                string otherId = item.Key;
                if (otherId == usernameforLog)
                    continue;
                if (isOwnPreviousDisconnectedEasyRtcId(otherId))
                {
                    continue;
                }
                if (signalingParameters == null)
                {
     
                    var wssUrl = getWssUrl();
                    var wssPostUrl = wssUrl;
                    signalingParameters = new SignalingParameters(
                            this.iceServers ?? new List<IceServer>(),
                            false,
                            our_id,
                            wssUrl,
                            wssPostUrl,
                            null, null);
                }
                var other_item = updateClient[otherId];

                if (other_item != null )
                    otherUsername = (string)other_item["username"];

                onJoin(signalingParameters, otherId,otherUsername, false);
            }
        }

        /// <summary>
        /// Reports each removed member to the app. It skips our own current id and our ids from
        /// dropped sessions.
        /// </summary>
        void onRemoveClient(JObject msgData, JObject updateClient)
        {
            string our_id = easyrtcID;
            foreach (var item in updateClient)
            {
                string otherId = item.Key;
                if (otherId == our_id)
                    continue;
                if (isOwnPreviousDisconnectedEasyRtcId(otherId))
                {
                    continue;
                }
              
                events.onRemoveUser(otherId);
            }
        }

  


        // Handled on the executor, one at a time, as the room's state is kept and its sends are made:
        // a member's offer is sent only once its token has been taken in.
        public void onMessage(string data) => Execute(() =>
        {
            // A null payload is dropped. Errors while parsing or handling are caught here, so one
            // bad message does not stop the executor.
            if (data == null)
            {
                return;
            }
            try
            {
                WriteLog("onMessage " + data);

                JObject obj = JObject.Parse(data);
                handleMessage(obj);
            }catch (Exception e)
            {
                IORTCClient.WriteLog(e.Message);
            }
        });

        /// <summary>
        /// Records the id that was current when the socket dropped. After reconnecting under a new
        /// id, room entries and candidates still carrying it are ignored.
        /// </summary>
        public void onSocketDisconnect(string reason)
        {
            if (!String.IsNullOrEmpty(this.easyrtcID))
            {
                this.disconnectedList.Add(easyrtcID);
            }
            events.onSocketIODisconnect(reason);
        }

        /// <summary>
        /// Checks whether the id is one of our own ids from a dropped session. An empty list
        /// returns false at once, and so does an empty or null id.
        /// </summary>
        private bool isOwnPreviousDisconnectedEasyRtcId(string id)
        {
            if (this.disconnectedList.Count < 1)
            {
                return false;
            }
            
                return !String.IsNullOrEmpty(id) && this.disconnectedList.Any(s => s == id);
        }

        // New socket connection established.
        public void onSocketConnect()
        {
            events.onSocketIOConnect();
        }

        /// <summary>
        /// Takes Java.Lang.Object so that strings, ints and bools can be passed through the Java
        /// binding's implicit conversions.
        /// </summary>
        static void jsonPut(Org.Json.JSONObject json, string key, Java.Lang.Object value)
        {
            json.Put(key, value);
        }

    }
}
