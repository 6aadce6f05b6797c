using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using MessagePack;
using MessagePack.Formatters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorGeoViewModel
    /// </summary>
    [DataContract, MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorGeoViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorGeoViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorGeoViewModel()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorGeoViewModel" /> class.
        /// </summary>
        /// <param name="Lat">Lat.</param>
        /// <param name="Lon">Lon.</param>
        /// <param name="Acc">Acc.</param>
        public TalvoTorWebModelsCaldeTorGeoViewModel(decimal Lat = default(decimal), decimal Lon = default(decimal), decimal Acc = default(decimal))
        {
            // A latitude, longitude or accuracy of exactly 0 equals default(decimal). It is not
            // emitted, and after a round trip it cannot be told apart from an absent value.
            if (Lat != default(decimal))
            {
                // Skipping the assignment leaves Lat at 0m, which matches the argument, so the
                // guard has no visible effect.
                this.Lat = Lat;
            }
            if (Lon != default(decimal))
            {
                this.Lon = Lon;
            }
            // An Acc of 0 is dropped from the output the same way as a zero coordinate.
            if (Acc != default(decimal))
            {
                this.Acc = Acc;
            }
        }
        
        /// <summary>
        /// Gets or Sets Lat
        /// </summary>
        [DataMember(Name="Lat", EmitDefaultValue=false)]
        public decimal Lat { get; set; }

        /// <summary>
        /// Gets or Sets Lon
        /// </summary>
        [DataMember(Name="Lon", EmitDefaultValue=false)]
        public decimal Lon { get; set; }

        /// <summary>
        /// Gets or Sets Acc
        /// </summary>
        [DataMember(Name="Acc", EmitDefaultValue=false)]
        public decimal Acc { get; set; }
    }
}
