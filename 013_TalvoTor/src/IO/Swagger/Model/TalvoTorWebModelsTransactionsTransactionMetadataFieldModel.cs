using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using System.Runtime.CompilerServices;

namespace IO.Swagger.Model
{
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public partial class TalvoTorWebModelsTransactionsTransactionMetadataFieldModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTransactionsTransactionMetadataFieldModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTransactionsTransactionMetadataFieldModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTransactionsTransactionMetadataFieldModel" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="value">value.</param>
        public TalvoTorWebModelsTransactionsTransactionMetadataFieldModel(string Id = null, string Value = null)
        {
            // Both fields are stored as passed. A null Id or Value is dropped from JSON, while an
            // empty string is kept. Nothing here enforces that Ids in a metadata list are unique.
            this.Id = Id;
            this.Value = Value;
        }
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [DataMember(Name = "Value", EmitDefaultValue = false)]
        public string Value { get; set; }

    }

}
