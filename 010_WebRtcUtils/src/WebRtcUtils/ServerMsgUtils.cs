using Org.Json;

namespace WebRtcUtils
{
    /// <summary>
    /// Messages the EasyRTC signalling server expects.
    /// </summary>
    public static class ServerMsgUtils
    {
        /// <summary>
        /// The sign-in sent on connect: it joins the room under the user's name. The server
        /// answers with the token (own id, ICE servers, the room's members).
        /// </summary>
        public static JSONObject MakeConnectJSON(string roomName, string userName)
        {
            var room = new JSONObject().Put("roomName", roomName);
            var msgData = new JSONObject()
                .Put("apiVersion", "1.1.0")
                .Put("roomJoin", new JSONObject().Put(roomName, room))
                .Put("username", userName);
            return new JSONObject().Put("msgType", "authenticate").Put("msgData", msgData);
        }
    }
}
