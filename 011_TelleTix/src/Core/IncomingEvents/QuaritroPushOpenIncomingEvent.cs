/*
 * Push event for a request opened to decide whether to carry it out, built from JSON, raw fields
 * or a notification.
 */
using System.Text.Json;

using Newtonsoft.Json.Linq;

using TelleTix.Core.Model;

namespace TelleTix.Core.IncomingEvents
{
    /// <summary>
    /// Событие, обозначающее открытие заявки для принятии решения о выполнении
    /// </summary>
    public class QuaritroPushOpenIncomingEvent: QuaritroPushIncomingEvent
    {
        /// <summary>
        /// No constructor sets this, so it stays false until a caller assigns it.
        /// </summary>
        public bool AcceptedButtonPressed { get; set; }

        public QuaritroPushOpenIncomingEvent(string json) :
            base(json, true) { }
        /// <summary>
        /// Wraps the fields in a new notification, then takes the same path as the notification
        /// overload.
        /// </summary>
        public QuaritroPushOpenIncomingEvent(string user, int type, JObject data) :
            base(new QuaritroPushNotification(user, type, data))
        { }
        public QuaritroPushOpenIncomingEvent(QuaritroPushNotification n) : base(n) { }
    }
}
