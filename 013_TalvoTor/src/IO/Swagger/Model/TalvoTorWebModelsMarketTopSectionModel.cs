using Newtonsoft.Json;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using MessagePack;
using MessagePack.Resolvers;
using MessagePack.Formatters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// 
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMarketTopSectionModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketTopSectionModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketTopSectionModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketTopSectionModel" /> class.
        /// </summary>
        /// <param name="Name">Name.</param>
        /// <param name="Weight">Weight (default to 0).</param>
        /// <param name="Id">Id (default to 0).</param>
        /// <param name="RootId">RootId (default to 0).</param>
        public TalvoTorWebModelsMarketTopSectionModel(string Name = null, int Weight = 0, int Id = 0, int RootId = 0)
        {
            // use default value if no "Weight" provided
            if (Weight != 0)
            {
                // Weight, Id and RootId are skipped when 0, and 0 is also what the property holds
                // by default. An Id of 0 is never written to JSON, so it cannot be told apart from
                // a missing Id.
                this.Weight = Weight;
            }
            // use default value if no "Id" provided
            if (Id != 0)
            {
                // With EmitDefaultValue=false, Id 0 is dropped from JSON output.
                this.Id = Id;
            }
            // use default value if no "RootId" provided
            if (RootId != 0)
            {
                // RootId 0 is dropped from JSON output in the same way.
                this.RootId = RootId;
            }
            // Name is assigned with no check. A null Name is omitted from JSON rather than written
            // as null.
            this.Name = Name;
        }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Weight
        /// </summary>
        [DataMember(Name="Weight", EmitDefaultValue=false)]
        public int Weight { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets RootId
        /// </summary>
        [DataMember(Name="RootId", EmitDefaultValue=false)]
        public int RootId { get; set; }
    }
}
