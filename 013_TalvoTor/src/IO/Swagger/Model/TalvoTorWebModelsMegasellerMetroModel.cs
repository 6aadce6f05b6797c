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
    public class TalvoTorWebModelsMegasellerMetroModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMegasellerMetroModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMegasellerMetroModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMegasellerMetroModel" /> class.
        /// </summary>
        /// <param name="Id">Id (default to 0).</param>
        /// <param name="Name">Name.</param>
        public TalvoTorWebModelsMegasellerMetroModel(int Id = 0, string Name = null)
        {
            // use default value if no "Id" provided
            if (Id != 0)
            {
                // Id 0 is skipped, and with EmitDefaultValue=false it never appears in JSON
                // output.
                this.Id = Id;
            }
            // Name is assigned as passed. Null is omitted from output.
            this.Name = Name;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }
    }
}
