using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCryptoWithdrawWithdrawParameterOption
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCryptoWithdrawWithdrawParameterOption
    { 
        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [DataMember(Name="Label", EmitDefaultValue=false)]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [DataMember(Name="Value", EmitDefaultValue=false)]
        public string Value { get; set; }

        /// <summary>
        /// Gets or Sets AddressRegex
        /// </summary>
        [DataMember(Name="AddressRegex", EmitDefaultValue=false)]
        public string AddressRegex { get; set; }

        /// <summary>
        /// Gets or Sets Amounts
        /// </summary>
        [DataMember(Name="Amounts", EmitDefaultValue=false)]
        public TalvoTorWebModelsCryptoWithdrawWithdrawParameterOptionAmounts Amounts { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCryptoWithdrawWithdrawParameterOption" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCryptoWithdrawWithdrawParameterOption() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCryptoWithdrawWithdrawParameterOption" /> class.
        /// </summary>
        /// <param name="Label">Label.</param>
        /// <param name="Value">Value.</param>
        /// <param name="AddressRegex">AddressRegex.</param>
        /// <param name="Amounts">Amounts.</param>
        public TalvoTorWebModelsCryptoWithdrawWithdrawParameterOption(string Label = null, string Value = null, string AddressRegex = null, TalvoTorWebModelsCryptoWithdrawWithdrawParameterOptionAmounts Amounts = null)
        {
            // Each option may carry its own AddressRegex alongside the one on the options model.
            // This model does not choose between them.
            this.Label = Label;
            this.Value = Value;
            this.AddressRegex = AddressRegex;
            // Amounts is a nested object stored by reference. A null Amounts is left out of the
            // JSON.
            this.Amounts = Amounts;
        }
    }
}
