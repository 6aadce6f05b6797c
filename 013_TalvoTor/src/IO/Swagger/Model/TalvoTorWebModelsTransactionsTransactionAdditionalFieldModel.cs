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
    public partial class TalvoTorWebModelsTransactionsTransactionAdditionalFieldModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTransactionsTransactionAdditionalFieldModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTransactionsTransactionAdditionalFieldModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTransactionsTransactionAdditionalFieldModel" /> class.
        /// </summary>
        /// <param name="label">label.</param>
        /// <param name="displayValue">displayValue.</param>
        /// <param name="id">id.</param>
        /// <param name="value">value.</param>
        public TalvoTorWebModelsTransactionsTransactionAdditionalFieldModel(string Label = null, string DisplayValue = null, string Id = null, string Value = null)
        {
            // All four strings are assigned as given. Null values are omitted from JSON because of
            // EmitDefaultValue = false, while empty strings are still written. Label and
            // DisplayValue sit beside Id and Value as separate fields, and nothing here links
            // them.
            this.Label = Label;
            this.DisplayValue = DisplayValue;
            this.Id = Id;
            this.Value = Value;
        }
        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [DataMember(Name = "Label", EmitDefaultValue = false)]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets DisplayValue
        /// </summary>
        [DataMember(Name = "DisplayValue", EmitDefaultValue = false)]
        public string DisplayValue { get; set; }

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
