using System.Collections.Generic;
using Newtonsoft.Json;
using TelleTix.Core.IncomingEvents;
using TelleTix.Push.Handlers;

namespace TelleTix.Push
{
    /// <summary>
    /// Reads a push's data (user, count, title, text and the event in jsonData) into the
    /// notification the Android handlers work with; FullJson keeps the whole data for the
    /// incoming event and for the notification's tap.
    /// </summary>
    public static class AndroidPushParser
    {
        public static AndroidPushNotification Parse(IDictionary<string, string> data)
            => Parse(JsonConvert.SerializeObject(data));

        public static AndroidPushNotification Parse(string json)
        {
            var ev = new QuaritroPushIncomingEvent(json);
            var data = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
            var n = ev.Notification;
            return new AndroidPushNotification
            {
                FullJson = json,
                Type = ev.PushType,
                User = ev.User,
                Count = n?.Count,
                Title = data.TryGetValue("title", out var title) ? title?.ToString() : null,
                Text = data.TryGetValue("text", out var text) ? text?.ToString() : null,
                IsVideoCall = n?.IsVideoCall ?? false,
                VideoRoomId = n?.VideoRoomId,
                VideoCallUtcDate = n?.IsVideoCall == true ? n.VideoCallUtcDate : (System.DateTime?)null
            };
        }
    }
}
