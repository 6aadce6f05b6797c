/*
 * Builds a push event describing either a call invite or a message from push JSON, or copies the
 * same fields from a QuaritroPushNotification. The JSON may have two shapes. In the wrapped shape,
 * type and data sit inside "jsonData". In the flat shape, type and the video flags sit at the top
 * level. The push type decides which set of data fields is read.
 */
using System;
using App.Core.IncomingEvents;
using Newtonsoft.Json.Linq;

namespace TelleTix.Core.IncomingEvents
{
	public class VideoCallIncomingEvent : IncomingEvent
	{
		public VideoCallIncomingEvent(string json) : base(false, true)
		{
			// MaxValue marks that no call date is known. Only a call invite with a parsable "date"
			// replaces it.
			VideoCallUtcDate = DateTime.MaxValue;
			var obj = JObject.Parse(json);
			if (obj.TryGetValue("jsonData", out var jsonData))
			{
				User = (string) obj.GetValue("user");
				// Re-parsing the text form accepts "jsonData" whether it arrives as a nested
				// object or as a JSON string.
				var payload = JObject.Parse(jsonData.ToString());
				PushType = (int) payload.GetValue("type");
				// Without "data", only User and PushType are set.
				if (payload.TryGetValue("data", out var data))
				{
					switch (PushType)
					{
						// Types 400 and 618 (the call push) are call invites carrying "roomid"
						// and "caller"; every other type reads message fields.
						case 400:
						case 618:
							var dataObj = JObject.Parse(data.ToString());
							IsVideoCall = true;
							if (dataObj.TryGetValue("roomid", out var room))
							{
								VideoRoomId = (string) room;
							}
							// The date is Unix seconds given as text. For example, "60" becomes
							// 1970-01-01 00:01:00 UTC. A missing or non-numeric value keeps the
							// MaxValue default.
							if (dataObj.ContainsKey("date") && int.TryParse((string) dataObj.GetValue("date"), out var date))
							{
								var dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
								var videoDate = dt.AddSeconds(date);
								VideoCallUtcDate = videoDate;
							}
							if (dataObj.TryGetValue("novideo", out var novideo))
							{
								// Only the exact text "true" sets NoVideo.
								NoVideo = (string) novideo == "true";
							}
							Wmid = (string) dataObj.GetValue("caller");
							Nick = (string) dataObj.GetValue("callerNick");
							break;
						default:
							var dataObj2 = JObject.Parse(data.ToString());
							// In the wrapped shape, message pushes take the video flags from
							// inside "data".
							if (dataObj2.TryGetValue("isVideoCall", out var isVideo))
							{
								IsVideoCall = (bool) isVideo;
							}
							if (dataObj2.TryGetValue("videoRoomId", out var videoRoom))
							{
								VideoRoomId = (string) videoRoom;
							}
							MessageId = (long) dataObj2.GetValue("Id");
							Wmid = (string) dataObj2.GetValue("Sender");
							Nick = (string) dataObj2.GetValue("SenderNick");
							break;
					}
				}
			}
			else
			{
				User = (string) obj.GetValue("user");
				PushType = (int) obj.GetValue("type");
				// In the flat shape, the video flags are read beside "type", while Id, Sender and
				// SenderNick still come from the nested "data".
				if (obj.TryGetValue("isVideoCall", out var isVideo))
				{
					IsVideoCall = (bool) isVideo;
				}
				if (obj.TryGetValue("videoRoomId", out var videoRoom))
				{
					VideoRoomId = (string) videoRoom;
				}
				var dataObj = JObject.Parse(obj.GetValue("data").ToString());
				MessageId = (long) dataObj.GetValue("Id");
				Wmid = (string) dataObj.GetValue("Sender");
				Nick = (string) dataObj.GetValue("SenderNick");
			}
		}

		/// <summary>
		/// The notification's Wmid becomes User, while the correspondent's CorrWmid and CorrNick
		/// fill Wmid and Nick.
		/// </summary>
		public VideoCallIncomingEvent(QuaritroPushNotification n) : base(false, true)
		{
			User = n.Wmid;
			PushType = n.Type;
			IsVideoCall = n.IsVideoCall;
			VideoRoomId = n.VideoRoomId;
			NoVideo = n.NoVideo;
			VideoCallUtcDate = n.VideoCallUtcDate;
			Wmid = n.CorrWmid;
			Nick = n.CorrNick;
		}

		public string User { get; set; }
		public int PushType { get; set; }
		public bool IsVideoCall { get; set; }
		public bool NoVideo { get; set; }
		public DateTime VideoCallUtcDate { get; set; }
		public string VideoRoomId { get; set; }

		/// <summary>
		/// Stays 0 for call invites and for events built from a notification.
		/// </summary>
		public long MessageId { get; set; }
		public string Wmid { get; set; }
		public string Nick { get; set; }
	}
}
