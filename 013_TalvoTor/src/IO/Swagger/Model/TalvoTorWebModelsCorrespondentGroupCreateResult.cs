using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCorrespondentGroupCreateResult
    /// </summary>
    [MessagePack.MessagePackObject(true)]
    [DataContract]
    public class TalvoTorWebModelsCorrespondentGroupCreateResult
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCorrespondentGroupCreateResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCorrespondentGroupCreateResult() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCorrespondentGroupCreateResult" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        public TalvoTorWebModelsCorrespondentGroupCreateResult(Guid Id = default(Guid))
        {
            // Guid.Empty is the default for Id and is not written. A result carrying Guid.Empty
            // looks the same as one with no Id.
            if (Id != null)
                this.Id = Id;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public Guid Id { get; set; }

    }
}
