using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Country and Region pair. A value of 0 for either is omitted from JSON and reads back as 0.
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayGeoData 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayGeoData" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayGeoData()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayGeoData" /> class.
        /// </summary>
        /// <param name="Country">Country.</param>
        /// <param name="Region">Region.</param>
        public TalvoTorWebModelsTelepayGeoData(int Country = default (int), int Region = default (int))
        {
            // Skipping 0 keeps the property at 0 anyway. The guard only mirrors the
            // omit-on-default rule of the serializer.
            if (Country != default (int))
            {
                this.Country = Country;
            }
            if (Region != default (int))
            {
                this.Region = Region;
            }
        }

        /// <summary>
        /// Gets or Sets Country
        /// </summary>
        [DataMember(Name="Country", EmitDefaultValue=false)]
        public int Country { get; set; }

        /// <summary>
        /// Gets or Sets Region
        /// </summary>
        [DataMember(Name="Region", EmitDefaultValue=false)]
        public int Region { get; set; }
    }
}
