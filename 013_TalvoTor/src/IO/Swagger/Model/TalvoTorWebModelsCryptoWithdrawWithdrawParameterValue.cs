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
    /// TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue
    { 
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [DataMember(Name="Value", EmitDefaultValue=false)]
        public string Value { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue" /> class.
        /// </summary>
        /// <param name="Name">Name.</param>
        /// <param name="Value">Value.</param>
        public TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue(string Name = null, string Value = null)
        {
            // Name and Value are stored as given. A null in either is omitted on serialization.
            this.Name = Name;
            // No check ties Name to a declared parameter or Value to one of its options.
            this.Value = Value;
        }
    }
}
