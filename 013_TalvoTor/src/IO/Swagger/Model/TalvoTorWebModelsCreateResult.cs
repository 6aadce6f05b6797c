using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCreateResult
    /// </summary>
    [MessagePack.MessagePackObject(true)]
    [DataContract]
    public class TalvoTorWebModelsCreateResult
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCreateResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCreateResult() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCreateResult" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        public TalvoTorWebModelsCreateResult(long Id = default(long))
        {
            // An Id of 0 is the default for long and is omitted from JSON.
            if (Id != null)
                this.Id = Id;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public long Id { get; set; }

    }
}
