using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmCheckInCheckPoint
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmCheckInCheckPoint
    {
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            /// <summary>
            /// Enum NUMBER_1 for 1
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1 = 1,
            /// <summary>
            /// Enum NUMBER_2 for 2
            /// </summary>
            [EnumMember(Value = "2")]
            NUMBER_2 = 2,
            /// <summary>
            /// Enum NUMBER_3 for 3
            /// </summary>
            [EnumMember(Value = "3")]
            NUMBER_3 = 3,
            /// <summary>
            /// Enum NUMBER_4 for 4
            /// </summary>
            [EnumMember(Value = "4")]
            NUMBER_4 = 4,
            /// <summary>
            /// Enum NUMBER_5 for 5
            /// </summary>
            [EnumMember(Value = "5")]
            NUMBER_5 = 5,
            /// <summary>
            /// Enum NUMBER_6 for 6
            /// </summary>
            [EnumMember(Value = "6")]
            NUMBER_6 = 6,
            /// <summary>
            /// Enum NUMBER_7 for 7
            /// </summary>
            [EnumMember(Value = "7")]
            NUMBER_7 = 7,
            /// <summary>
            /// Enum NUMBER_8 for 8
            /// </summary>
            [EnumMember(Value = "8")]
            NUMBER_8 = 8,
            /// <summary>
            /// Enum NUMBER_9 for 9
            /// </summary>
            [EnumMember(Value = "9")]
            NUMBER_9 = 9,
            /// <summary>
            /// Enum NUMBER_10 for 10
            /// </summary>
            [EnumMember(Value = "10")]
            NUMBER_10 = 10,
            /// <summary>
            /// Enum NUMBER_11 for 11
            /// </summary>
            [EnumMember(Value = "11")]
            NUMBER_11 = 11,
            /// <summary>
            /// Enum NUMBER_14 for 14
            /// </summary>
            [EnumMember(Value = "14")]
            NUMBER_14 = 14,
            /// <summary>
            /// Enum NUMBER_15 for 15
            /// </summary>
            [EnumMember(Value = "15")]
            NUMBER_15 = 15,
            /// <summary>
            /// Enum NUMBER_16 for 16
            /// </summary>
            [EnumMember(Value = "16")]
            NUMBER_16 = 16,
            /// <summary>
            /// Enum NUMBER_17 for 17
            /// </summary>
            [EnumMember(Value = "17")]
            NUMBER_17 = 17,
            /// <summary>
            /// Enum NUMBER_18 for 18
            /// </summary>
            [EnumMember(Value = "18")]
            NUMBER_18 = 18,
            /// <summary>
            /// Enum NUMBER_19 for 19
            /// </summary>
            [EnumMember(Value = "19")]
            NUMBER_19 = 19,
            /// <summary>
            /// Enum NUMBER_20 for 20
            /// </summary>
            [EnumMember(Value = "20")]
            NUMBER_20 = 20,
            /// <summary>
            /// Enum NUMBER_21 for 21
            /// </summary>
            [EnumMember(Value = "21")]
            NUMBER_21 = 21,
            /// <summary>
            /// Enum NUMBER_22 for 22
            /// </summary>
            [EnumMember(Value = "22")]
            NUMBER_22 = 22,
            /// <summary>
            /// Enum NUMBER_23 for 23
            /// </summary>
            [EnumMember(Value = "23")]
            NUMBER_23 = 23,
            /// <summary>
            /// Enum NUMBER_24 for 24
            /// </summary>
            [EnumMember(Value = "24")]
            NUMBER_24 = 24,
            /// <summary>
            /// Enum NUMBER_25 for 25
            /// </summary>
            [EnumMember(Value = "25")]
            NUMBER_25 = 25,
            /// <summary>
            /// Enum NUMBER_27 for 27
            /// </summary>
            [EnumMember(Value = "27")]
            NUMBER_27 = 27,
            /// <summary>
            /// Enum NUMBER_100 for 100
            /// </summary>
            [EnumMember(Value = "100")]
            NUMBER_100 = 100,
            /// <summary>
            /// Enum NUMBER_101 for 101
            /// </summary>
            [EnumMember(Value = "101")]
            NUMBER_101 = 101,
            /// <summary>
            /// Enum NUMBER_102 for 102
            /// </summary>
            [EnumMember(Value = "102")]
            NUMBER_102 = 102,
            /// <summary>
            /// Enum NUMBER_111 for 111
            /// </summary>
            [EnumMember(Value = "111")]
            NUMBER_111 = 111,
            /// <summary>
            /// Enum NUMBER_211 for 211
            /// </summary>
            [EnumMember(Value = "211")]
            NUMBER_211 = 211,
            /// <summary>
            /// Enum NUMBER_212 for 212
            /// </summary>
            [EnumMember(Value = "212")]
            NUMBER_212 = 212,
            /// <summary>
            /// Enum NUMBER_253 for 253
            /// </summary>
            [EnumMember(Value = "253")]
            NUMBER_253 = 253,
            /// <summary>
            /// Enum NUMBER_254 for 254
            /// </summary>
            [EnumMember(Value = "254")]
            NUMBER_254 = 254,
            /// <summary>
            /// Enum NUMBER_261 for 261
            /// </summary>
            [EnumMember(Value = "261")]
            NUMBER_261 = 261,
            /// <summary>
            /// Enum NUMBER_262 for 262
            /// </summary>
            [EnumMember(Value = "262")]
            NUMBER_262 = 262,
            /// <summary>
            /// Enum NUMBER_263 for 263
            /// </summary>
            [EnumMember(Value = "263")]
            NUMBER_263 = 263,
            /// <summary>
            /// Enum NUMBER_264 for 264
            /// </summary>
            [EnumMember(Value = "264")]
            NUMBER_264 = 264,
            /// <summary>
            /// Enum NUMBER_265 for 265
            /// </summary>
            [EnumMember(Value = "265")]
            NUMBER_265 = 265,
            /// <summary>
            /// Enum NUMBER_1111 for 1111
            /// </summary>
            [EnumMember(Value = "1111")]
            NUMBER_1111 = 1111
        }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum Type { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmCheckInCheckPoint" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmCheckInCheckPoint()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmCheckInCheckPoint" /> class.
        /// </summary>
        /// <param name="Latitude">Latitude.</param>
        /// <param name="Longitude">Longitude.</param>
        /// <param name="Altitude">Altitude.</param>
        /// <param name="Accuracy">Accuracy.</param>
        /// <param name="AltitudeAccuracy">AltitudeAccuracy.</param>
        /// <param name="Heading">Heading.</param>
        /// <param name="Speed">Speed.</param>
        /// <param name="SendDateTimeUtc">SendDateTimeUtc.</param>
        /// <param name="EventDateTimeUtc">EventDateTimeUtc.</param>
        /// <param name="LocationDateTimeUtc">LocationDateTimeUtc.</param>
        /// <param name="Type">Type.</param>
        /// <param name="ReferenceId">ReferenceId.</param>
        /// <param name="Provider">Provider.</param>
        /// <param name="Ssid">Ssid.</param>
        /// <param name="NetworkData">NetworkData.</param>
        /// <param name="Tag">Tag.</param>
        /// <param name="IsFake">IsFake.</param>
        public TalvoTorWebModelsWmCheckInCheckPoint(double Latitude = default(double), double Longitude = default(double), double Altitude = default(double), double Accuracy = default(double), double AltitudeAccuracy = default(double), double Heading = default(double), double Speed = default(double), DateTime SendDateTimeUtc = default(DateTime), DateTime EventDateTimeUtc = default(DateTime), DateTime LocationDateTimeUtc = default(DateTime), TypeEnum Type = default(TypeEnum), long ReferenceId = default(long), string Provider = null, string Ssid = null, TalvoTorWebModelsWmCheckInNetworkData NetworkData = null, string Tag = null, bool IsFake = default(bool))
        {
            // For every double guard, exactly 0.0 is treated as "not given". A real coordinate of
            // 0, such as a point on the equator, stays at 0 and is then omitted from output, so
            // readers cannot tell it from a missing one.
            if (Latitude != default(double))
            {
                this.Latitude = Latitude;
            }
            if (Longitude != default(double))
            {
                this.Longitude = Longitude;
            }
            // Altitude, accuracy, heading and speed follow the same rule. A stationary point with
            // Speed 0 or Heading 0 serializes with no Speed or Heading member.
            if (Altitude != default(double))
            {
                this.Altitude = Altitude;
            }
            if (Accuracy != default(double))
            {
                this.Accuracy = Accuracy;
            }
            if (AltitudeAccuracy != default(double))
            {
                this.AltitudeAccuracy = AltitudeAccuracy;
            }
            if (Heading != default(double))
            {
                this.Heading = Heading;
            }
            if (Speed != default(double))
            {
                this.Speed = Speed;
            }
            // The three timestamps treat 0001-01-01 as unset, and each is checked on its own.
            // Whether a Kind other than Utc is accepted is not checked here.
            if (SendDateTimeUtc != default(DateTime))
            {
                this.SendDateTimeUtc = SendDateTimeUtc;
            }
            if (EventDateTimeUtc != default(DateTime))
            {
                this.EventDateTimeUtc = EventDateTimeUtc;
            }
            if (LocationDateTimeUtc != default(DateTime))
            {
                this.LocationDateTimeUtc = LocationDateTimeUtc;
            }
            // TypeEnum has no member for 0, yet default(TypeEnum) is 0. A point built without a
            // Type therefore holds the unnamed value 0, and that value is skipped when serialized.
            if (Type != default(TypeEnum))
            {
                this.Type = Type;
            }
            // A ReferenceId of 0 is skipped in the same way and emitted as absent.
            if (ReferenceId != default(long))
            {
                this.ReferenceId = ReferenceId;
            }
            // A false IsFake is the bool default. Only true is assigned, and only true is written
            // out, so readers must treat a missing IsFake as false.
            if (IsFake != default(bool))
            {
                this.IsFake = IsFake;
            }
            // These strings and the NetworkData reference are stored as given. NetworkData is
            // shared with the caller, not copied.
            this.Provider = Provider;
            this.Ssid = Ssid;
            this.NetworkData = NetworkData;
            this.Tag = Tag;
        }
        
        /// <summary>
        /// Gets or Sets Latitude
        /// </summary>
        [DataMember(Name="Latitude", EmitDefaultValue=false)]
        public double Latitude { get; set; }
        /// <summary>
        /// Gets or Sets Longitude
        /// </summary>
        [DataMember(Name="Longitude", EmitDefaultValue=false)]
        public double Longitude { get; set; }
        /// <summary>
        /// Gets or Sets Altitude
        /// </summary>
        [DataMember(Name="Altitude", EmitDefaultValue=false)]
        public double Altitude { get; set; }
        /// <summary>
        /// Gets or Sets Accuracy
        /// </summary>
        [DataMember(Name="Accuracy", EmitDefaultValue=false)]
        public double Accuracy { get; set; }
        /// <summary>
        /// Gets or Sets AltitudeAccuracy
        /// </summary>
        [DataMember(Name="AltitudeAccuracy", EmitDefaultValue=false)]
        public double AltitudeAccuracy { get; set; }
        /// <summary>
        /// Gets or Sets Heading
        /// </summary>
        [DataMember(Name="Heading", EmitDefaultValue=false)]
        public double Heading { get; set; }
        /// <summary>
        /// Gets or Sets Speed
        /// </summary>
        [DataMember(Name="Speed", EmitDefaultValue=false)]
        public double Speed { get; set; }
        /// <summary>
        /// Gets or Sets SendDateTimeUtc
        /// </summary>
        [DataMember(Name="SendDateTimeUtc", EmitDefaultValue=false)]
        public DateTime SendDateTimeUtc { get; set; }
        /// <summary>
        /// Gets or Sets EventDateTimeUtc
        /// </summary>
        [DataMember(Name="EventDateTimeUtc", EmitDefaultValue=false)]
        public DateTime EventDateTimeUtc { get; set; }
        /// <summary>
        /// Gets or Sets LocationDateTimeUtc
        /// </summary>
        [DataMember(Name="LocationDateTimeUtc", EmitDefaultValue=false)]
        public DateTime LocationDateTimeUtc { get; set; }
        /// <summary>
        /// Gets or Sets ReferenceId
        /// </summary>
        [DataMember(Name="ReferenceId", EmitDefaultValue=false)]
        public long ReferenceId { get; set; }
        /// <summary>
        /// Gets or Sets Provider
        /// </summary>
        [DataMember(Name="Provider", EmitDefaultValue=false)]
        public string Provider { get; set; }
        /// <summary>
        /// Gets or Sets Ssid
        /// </summary>
        [DataMember(Name="Ssid", EmitDefaultValue=false)]
        public string Ssid { get; set; }
        /// <summary>
        /// Gets or Sets NetworkData
        /// </summary>
        [DataMember(Name="NetworkData", EmitDefaultValue=false)]
        public TalvoTorWebModelsWmCheckInNetworkData NetworkData { get; set; }
        /// <summary>
        /// Gets or Sets Tag
        /// </summary>
        [DataMember(Name="Tag", EmitDefaultValue=false)]
        public string Tag { get; set; }
        /// <summary>
        /// Gets or Sets IsFake
        /// </summary>
        [DataMember(Name="IsFake", EmitDefaultValue=false)]
        public bool IsFake { get; set; }
    }
}
