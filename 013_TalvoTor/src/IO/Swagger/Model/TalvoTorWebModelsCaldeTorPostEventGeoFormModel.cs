using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorPostEventGeoFormModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorPostEventGeoFormModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorPostEventGeoFormModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorPostEventGeoFormModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorPostEventGeoFormModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsCaldeTorPostEventGeoFormModel(decimal Lat = default(decimal), decimal Lon = default(decimal), decimal Acc = default(decimal))
        {
            this.Lat = Lat;
            this.Lon = Lon;
            this.Acc = Acc;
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
