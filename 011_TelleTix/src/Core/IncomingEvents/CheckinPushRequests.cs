/*
 * Payload holders for check-in pushes: a location request with kind, reference id and message, and
 * a silent geo event whose type is one of the two constants. QuaritroPushNotification fills both
 * from JSON.
 */
namespace TelleTix.Core.IncomingEvents
{
    public class CheckinRequestContent
    {
        public int Kind { get; set; }
        public long RefId { get; set; }
        public string Message { get; set; }
    }

    public class CheckinSilentEventContent
    {
        public const string Geo = "geo";
        public const string GeoSilent = "geo.silent";

        public string type { get; set; }
        public string data { get; set; }
    }
}
