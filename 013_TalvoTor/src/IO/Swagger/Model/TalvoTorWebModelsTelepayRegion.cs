using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// A region belonging to a country, with a name and a WmRegionCode string.
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayRegion 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayRegion" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayRegion()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayRegion" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="Country">Country.</param>
        /// <param name="Name">Name.</param>
        /// <param name="WmRegionCode">WmRegionCode.</param>
        public TalvoTorWebModelsTelepayRegion(int Id = default (int), int Country = default (int), string Name = default(string), string WmRegionCode = default(string))
        {
            // Id 0 and Country 0 are omitted from JSON. A region with Id 0 cannot be told apart
            // from an unset one.
            if (Id != default (int))
            {
                this.Id = Id;
            }
            if (Country != default (int))
            {
                this.Country = Country;
            }
            // Name and WmRegionCode are stored as given, and null values are omitted. WmRegionCode
            // is text, not a number, so any leading zeros in it are kept.
            this.Name = Name;
            this.WmRegionCode = WmRegionCode;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Country
        /// </summary>
        [DataMember(Name="Country", EmitDefaultValue=false)]
        public int Country { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets WmRegionCode
        /// </summary>
        [DataMember(Name="WmRegionCode", EmitDefaultValue=false)]
        public string WmRegionCode { get; set; }
    }
}
