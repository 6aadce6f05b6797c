using Newtonsoft.Json.Linq;
using Org.Json;
namespace WebRtcUtils
{
    //Interface for EasyRTC JS compatible signaling.
    interface IRTCChannel
    {
        void close();

        void disconnectFromRoom();

        bool isConnecting();

        bool isConnected();

        bool connect(string roomName, string url, string userName);

        /// <summary>
        /// Two overloads let callers pass either a Newtonsoft JObject or an Android JSONObject.
        /// </summary>
        bool sendMessage(string e, JObject obj);

        bool sendMessage(string e, JSONObject obj);
    }

    /// <summary>
    /// Receives raw message strings and socket state changes from the transport.
    /// </summary>
    public interface MessageHandler
    {
        void onMessage(string data);
        void onSocketDisconnect(string reason);
        void onSocketConnect();
    }




}
