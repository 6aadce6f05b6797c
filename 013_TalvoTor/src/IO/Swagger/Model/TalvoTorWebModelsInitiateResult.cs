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
    /// Returned when an operation starts. JSON output omits an OperationId equal to Guid.Empty and
    /// a null Challenge, so readers must treat Guid.Empty as absent.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsInitiateResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsInitiateResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsInitiateResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsInitiateResult" /> class.
        /// </summary>
        /// <param name="OperationId">OperationId.</param>
        /// <param name="Challenge">Challenge.</param>
        public TalvoTorWebModelsInitiateResult(Guid OperationId = default(Guid), string Challenge = default(string))
        {
                // Guid.Empty is skipped; the property already holds it.
                if (OperationId != default(Guid))
                {
                    this.OperationId = OperationId;
                }
                this.Challenge = Challenge;
        }

        /// <summary>
        /// Gets or Sets OperationId
        /// </summary>
        [DataMember(Name="OperationId", EmitDefaultValue=false)]
        public Guid OperationId { get; set; }

        /// <summary>
        /// Gets or Sets Challenge
        /// </summary>
        [DataMember(Name="Challenge", EmitDefaultValue=false)]
        public string Challenge { get; set; }
    }
}
