/*
 * Turns raw push JSON into typed notifications. QuaritroPushIncomingEvent reads the outer
 * envelope: user, an optional count, and a jsonData object holding the type and an optional data
 * object. It then builds a QuaritroPushNotification, whose constructor switches on the event type
 * and copies only that type's fields. Counters come from the data of a Counters event. For any
 * other type they are read from the inner "counters" object, and a parse failure there leaves them
 * null.
 */
using System;
using App.Core.Extensions;
using App.Core.IncomingEvents;
using Api.Portable.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TelleTix.Core.Logging;
using TelleTix.Core.Push;
using TelleTix.Core.Tracking;

namespace TelleTix.Core.IncomingEvents
{
    /// <summary>
    /// A single class covers every push type. Only the properties belonging to the parsed event
    /// type are filled; the rest keep their defaults.
    /// </summary>
    public class QuaritroPushNotification : global::App.Core.Push.PushNotification
    {
        public long SystemNotificationId { get; set; }
        public string SystemNotificationText { get; set; }
        public bool SystemNotificationCanSendToSite { get; set; }

        public bool IsVideoCall { get; set; }
        public bool NoVideo { get; set; }
        public string VideoRoomId { get; set; }

        public string ConfirmationId { get; set; }
        public string Code { get; set; }
        public string CorrWmid { get; set; }
        public string InvoiceIssuerPurse { get; set; }
        public string TransReceiverPurse { get; set; }
        public string CorrNick { get; set; }
        public long MessageId { get; set; }

        public int PseudoPurseSystemId { get; set; }

        public Counters Counters { get; set; }
        
        public CheckinSilentEventContent CheckinContent { get; set; }
        public CheckinRequestContent CheckinLocationRequest { get; set; }

        /// <summary>
        /// Set from a Unix-seconds string. It holds DateTime.MinValue when the date is absent or
        /// not an integer.
        /// </summary>
        public DateTime VideoCallUtcDate { get; set; }

        public QuaritroPushNotification(string wmid, int type)
            : base(wmid, type)
        {
        }

        public QuaritroPushNotification(string wmid, int type, JObject data)
            : this(wmid, type)
        {
            // Types not listed here leave all the type-specific properties at their defaults.
            switch (((EventTypes)type))
            {
                #region Checkin
                case EventTypes.Geo:
                    CheckinContent = new CheckinSilentEventContent()
                    {
                        data = (string)data.GetValue("data"),
                        type = (string)data.GetValue("type")
                    };
                break;

                case EventTypes.GeoLocationRequest:
                    CheckinLocationRequest = new CheckinRequestContent()
                    {
                        Kind = (int)data.GetValue("Kind"),
                        RefId = (long)data.GetValue("RefId"),
                        Message = (string)data.GetValue("Message")
                    };
                    // The JObject indexer returns null for a missing key, and casting that to
                    // string gives null rather than an exception.
                    CorrWmid = (string)data["Sender"];
                    CorrNick = (string)data["SenderNick"];
                    break;
                #endregion
                #region Service Notification
                // Both notification kinds share one payload shape, so they fill the same
                // properties.
                case EventTypes.SystemNotification:
                case EventTypes.ServiceNotification:
                    SystemNotificationId = (long)data.GetValue("id");
                    SystemNotificationText = (string)data.GetValue("text");
                    Code = (string)data.GetValue("code");
                    SystemNotificationCanSendToSite = data.GetBool("canSendToSite");
                    break;
                #endregion
                #region Video
                // Reminder and refusal carry only the room and date; caller id and nick stay null.
                case EventTypes.VideoCallReminder:
                case EventTypes.VideoCallRefused:
                    VideoRoomId = (string)data.GetValue("roomid");
                    VideoCallUtcDate = TryGetVideoDate((string)data.GetValue("date"));
                    break;
                case EventTypes.VideoCall:

                    // For this type the flag is always true. CommonMessage instead reads
                    // IsVideoCall from the payload.
                    IsVideoCall = true; 
                    VideoRoomId = (string)data.GetValue("roomid");
                    NoVideo = data.GetBool("novideo");
                    CorrWmid = (string)data.GetValue("caller");
                    CorrNick = (string)data.GetValue("callerNick");
                    VideoCallUtcDate = TryGetVideoDate((string)data.GetValue("date"));

                    break;
                #endregion
                #region Confirmation
                case EventTypes.Confirmation:
                    ConfirmationId = (string)data.GetValue("confirmationId");
                    Code = (string)data.GetValue("code");
                    break;
                #endregion
                #region CommonMessage
                case EventTypes.CommonMessage:
                    CorrWmid = (string)data["Sender"];
                    CorrNick = (string)data["SenderNick"];
                    MessageId = data.GetLong("Id");
                    VideoRoomId = data.GetString("videoRoomId");
                    IsVideoCall = data.GetBool("IsVideoCall");
                    break;
                #endregion
                #region Gift
                case EventTypes.Gift:
                    CorrWmid = (string)data["CorrWmid"];
                    MessageId = data.GetLong("Id");
                    break;
                #endregion
                #region Invoices
                case EventTypes.NewInvoice:
                case EventTypes.DeclinedInvoice:
                    CorrWmid = (string)data["Issuer"];
                    MessageId = data.GetLong("Id");
                    CorrNick = (string)data["IssuerNick"];
                    PseudoPurseSystemId = (int)data["PseudoPurseSystemId"];
                    break;
                #endregion
                #region Outcoming invoice statuses
                case EventTypes.PaidInvoice:
                    PseudoPurseSystemId = (int)data["PseudoPurseSystemId"];
                    InvoiceIssuerPurse = (string)data["IssuerPurse"];
                    break;
                #endregion
                #region Transactions
                case EventTypes.IncomingTransaction:
                case EventTypes.IncomingTransactionFromUnknown:
                    PseudoPurseSystemId = (int)data["PseudoPurseSystemId"];
                    TransReceiverPurse = (string)data["ReceiverPurse"];
                    CorrWmid = (string)data["Sender"];
                    CorrNick = (string)data["SenderNick"];
                    break;
                #endregion

                #region Counters
                case EventTypes.Counters:
                    // The Counters constructor receives the whole data object, which makes
                    // TryReadCounters unnecessary for this type.
                    Counters = new Counters(wmid, data);
                    break;
               #endregion
            }
        }

        private static DateTime TryGetVideoDate(string s)
        {
            int date;
            if (Int32.TryParse(s, out date))
            {
                // Seconds are added to the Unix epoch in UTC; for example, "3600" gives one hour
                // after the epoch. Values outside Int32 range fail to parse and return MinValue.
                return (new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).AddSeconds(date);
            }
            else
            {
                return DateTime.MinValue;
            }
        }
    }

    public class QuaritroPushIncomingEvent : IncomingEvent
    {
        public string User { get; set; }
        public int? Count { get; set; }
        public int PushType { get; set; }
        public QuaritroPushNotification Notification { get; set; }

        /// <summary>
        /// Wraps a notification that is already built. The event is never pendingable, and Count is
        /// not copied.
        /// </summary>
        public QuaritroPushIncomingEvent(QuaritroPushNotification n)
            :base(false, false)
        {
            User = n.Wmid;
            PushType = n.Type;
            Notification = n;
        }

        public QuaritroPushIncomingEvent(string json, bool pendingable = false)
            : base(pendingable, false)
        {
            JObject outer = JObject.Parse(json);
            JToken jsonData;
            // Without jsonData no property is set, and Notification stays null.
            if (outer.TryGetValue("jsonData", out jsonData))
            {
                User = (string)outer.GetValue("user");

                int? count = null;
                int val;
                // Works whether count is a number or a numeric string. A missing or non-numeric
                // count leaves Count null.
                if (Int32.TryParse((string)outer.GetValue("count"), out val))
                {
                    count = val;
                }

                // Round-tripping through ToString accepts jsonData either as a nested object or as
                // a string containing JSON.
                JObject innerData = JObject.Parse(jsonData.ToString());
                PushType = (int)innerData.GetValue("type");

                JObject dataObj;
                JToken dataJson;
                // When there is no "data" member, the inner object itself supplies the
                // type-specific fields.
                dataObj = innerData.TryGetValue("data", out dataJson)
                    ? JObject.Parse(dataJson.ToString())
                    : innerData;
                Notification = new QuaritroPushNotification(User, PushType, dataObj) {Count = count};
                if (Notification.Counters == null)
                {
                    // Only the Counters type fills Counters in the constructor. Other types fall
                    // back to the inner "counters" member.
                    Notification.Counters = TryReadCounters(innerData);
                }
            }
        }

        private Counters TryReadCounters(JObject outer)
        {
            try
            {
                JToken wrappedCounters;
                if (outer.TryGetValue("counters", out wrappedCounters))
                {
                    var counts = wrappedCounters.ToObject<PushCountersData>();
                    if (counts != null)
                    {
                        return new Counters(User, counts);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any conversion error is logged and null is returned, so a bad counters block
                // never stops the event from being built.
                Logger.Exception(this, ex);
            }

            return null;
        }

        public QuaritroPushNotification GetPushNotification()
        {
            return Notification;
        }

        public override string ToString()
        {
            // Serialises the whole event, including the nested notification, after the base
            // description.
            return base.ToString() + " " + JsonConvert.SerializeObject(this);
        }
    }
}
