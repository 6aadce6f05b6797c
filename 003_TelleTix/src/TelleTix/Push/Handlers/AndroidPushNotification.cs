/*
 * Holds the fields of an Android push notification and reads values back out of its raw JSON. Both
 * methods parse FullJson and unwrap a nested jsonData string if one is present. They then parse
 * the text of its data field as a second JSON object and read one key from it.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TelleTix.Push.Handlers
{
    public class AndroidPushNotification
    {
        public int Type { get; set; }
		public string Title { get; set; }
		public string Text { get; set; }
		public string FullJson { get; set; }
		public string User { get; set; }
		public string VideoRoomId { get; set; }
		public bool IsVideoCall { get; set; }
		public DateTime? VideoCallUtcDate { get; set;}
		public int? Count { get; set; }

		public long GetSystemNotificationId()
		{
			var jo = (JObject)JsonConvert.DeserializeObject(FullJson);
			if (jo.TryGetValue("jsonData", out JToken data))
				jo = (JObject)JsonConvert.DeserializeObject(data.ToString());

			var pushData = jo.GetValue("data").ToString();
			var joData = (JObject)JsonConvert.DeserializeObject(pushData);

			// An id that is missing or not a whole number yields 0; for example "42" gives 42 and
			// "abc" gives 0.
			if (long.TryParse((string)joData.GetValue("id"), out var id))
				return id;

			return 0;
		}

		public string GetDataField(string field)
		{
			var jo = (JObject)JsonConvert.DeserializeObject(FullJson);
			if (jo.TryGetValue("jsonData", out JToken data))
				jo = (JObject)JsonConvert.DeserializeObject(data.ToString());

			var pushData = jo.GetValue("data").ToString();
			var joData = (JObject)JsonConvert.DeserializeObject(pushData);
			// The value is null when the key is missing.
			var value = (string)joData.GetValue(field);

			return value;
		}
	}
}
