using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCryptoWithdrawGetWithdrawOptionsModel
    /// </summary>
    [MessagePack.MessagePackObject(true)]
    [DataContract]
    public class TalvoTorWebModelsCryptoWithdrawGetWithdrawOptionsModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCryptoWithdrawGetWithdrawOptionsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCryptoWithdrawGetWithdrawOptionsModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCryptoWithdrawGetWithdrawOptionsModel" /> class.
        /// </summary>
        /// <param name="Amount">Amount.</param>
        /// <param name="Address">Address.</param>
        /// <param name="Parameters">Parameters.</param>
        public TalvoTorWebModelsCryptoWithdrawGetWithdrawOptionsModel(decimal Amount = default(decimal), string Address = default(string), List<TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue> Parameters = default(List<TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue>))
        {
            // An Amount of 0 is not emitted. The server sees no Amount rather than zero.
            if (Amount != null)
                this.Amount = Amount;
            this.Address = Address;
            // Parameters is stored by reference as passed, and a null list is not serialised.
            this.Parameters = Parameters;
        }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets Address
        /// </summary>
        [DataMember(Name="Address", EmitDefaultValue=false)]
        public string Address { get; set; }

        /// <summary>
        /// Gets or Sets Parameters
        /// </summary>
        [DataMember(Name="Parameters", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue> Parameters { get; set; }

    }
}
