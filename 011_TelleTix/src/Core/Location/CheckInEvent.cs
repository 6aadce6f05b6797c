/*
 * Stores a location fix as a check-in record, keyed by a random GUID string and extended with the
 * event type, event time, provider, network, device and user data. ToApiModel maps the record to
 * the API check-point model, and MatchWmid lets callers filter records by user.
 */
using Api.Core.Extensions;
using IO.Swagger.Model;
using SQLite;
using Xamarin.Essentials;

namespace TelleTix.Core.Location
{
    public class CheckInEvent : Xamarin.Essentials.Location
    {
        public const string ProviderGps = "gps";

        /// <summary>
        /// Every new instance gets a random GUID as its primary key, so two records share an Id
        /// only when one is assigned explicitly.
        /// </summary>
        public CheckInEvent()
        {
            Id = System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Copies the location fields from p through the base copy constructor, then adds the event
        /// data and a fresh Id.
        /// </summary>
        public CheckInEvent(CheckInEventType t, Xamarin.Essentials.Location p, System.DateTime eventTime) : base(p)
        {
            Type = t;
            EventDateTimeUtc = eventTime;
            Id = System.Guid.NewGuid().ToString();
        }

        [PrimaryKey] public string Id { set; get; }

        public CheckInEventType Type { set; get; }

        public long ReferenceId { set; get; }
        public string RemoteIp { set; get; }

        public string Provider { set; get; }

        public string Ssid { set; get; }

        public string DeviceId { set; get; }

        public System.DateTime EventDateTimeUtc { set; get; }

        public string Wmid { set; get; }

        public string Tag { set; get; }

        public TalvoTorWebModelsWmCheckInCheckPoint ToApiModel()
        {
            // Absent nullable location fields become 0. The type is cast by numeric value, so the
            // two enums must keep matching values. SendDateTimeUtc is taken when the mapping runs,
            // not when the event happened.
            return new TalvoTorWebModelsWmCheckInCheckPoint
            {
                Type = (TalvoTorWebModelsWmCheckInCheckPoint.TypeEnum)Type,
                IsFake = IsFromMockProvider,
                Accuracy = Accuracy.GetValueOrDefault(),
                Latitude = Latitude,
                Longitude = Longitude,
                Altitude = Altitude.GetValueOrDefault(),
                AltitudeAccuracy = VerticalAccuracy.GetValueOrDefault(),
                Heading = Course.GetValueOrDefault(),
                Speed = Speed.GetValueOrDefault(),
                SendDateTimeUtc = System.DateTime.UtcNow,
                EventDateTimeUtc = EventDateTimeUtc,
                LocationDateTimeUtc = Timestamp.UtcDateTime,
                ReferenceId = this.ReferenceId,
                Provider = this.Provider,
                Ssid = this.Ssid,
                Tag = Tag
            };
        }

        /// <summary>
        /// Uses plain string equality, so case matters, and a record with no Wmid matches only a
        /// null argument.
        /// </summary>
        public bool MatchWmid(string wmid)
        {
            return Wmid == wmid;
        }
    }

}
