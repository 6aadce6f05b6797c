using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsMarketGoodOptionValueModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMarketGoodOptionValueModel
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodOptionValueModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketGoodOptionValueModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodOptionValueModel" /> class.
        /// </summary>
        /// <param name="Value">Value.</param>
        /// <param name="Text">Text.</param>
        /// <param name="IsDefault">IsDefault.</param>
        /// <param name="Modify">Modify.</param>
        public TalvoTorWebModelsMarketGoodOptionValueModel(string Value = default, string Text = default, int IsDefault = default, string Modify = default)
        {
            // IsDefault is an int flag; 0 is skipped and then left out of the JSON, so a missing
            // IsDefault reads as 0.
            if (IsDefault != default )
                this.IsDefault = IsDefault;
            this.Value = Value;
            this.Text = Text;
            // Modify is a string, not a number, so any adjustment it carries is not parsed or
            // checked here.
            this.Modify = Modify;
        }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [DataMember(Name = "Value", EmitDefaultValue = false)]
        public string Value { get; set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [DataMember(Name = "Text", EmitDefaultValue = false)]
        public string Text { get; set; }

        /// <summary>
        /// Gets or Sets IsDefault
        /// </summary>
        [DataMember(Name = "IsDefault", EmitDefaultValue = false)]
        public int IsDefault { get; set; }

        /// <summary>
        /// Gets or Sets Modify
        /// </summary>
        [DataMember(Name = "Modify", EmitDefaultValue = false)]
        public string Modify { get; set; }
    }
}
