using System.Collections.Generic;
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
    /// TalvoTorWebModelsCryptoWithdrawWithdrawModel
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCryptoWithdrawWithdrawModel
    { 
        /// <summary>
        /// Gets or Sets WithdrawType
        /// </summary>
        [DataMember(Name="WithdrawType", EmitDefaultValue=false)]
        public int WithdrawType { get; set; }

        /// <summary>
        /// Gets or Sets Fee
        /// </summary>
        [DataMember(Name="Fee", EmitDefaultValue=false)]
        public decimal Fee { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets AddressName
        /// </summary>
        [DataMember(Name="AddressName", EmitDefaultValue=false)]
        public string AddressName { get; set; }

        /// <summary>
        /// Gets or Sets Details
        /// </summary>
        [DataMember(Name="Details", EmitDefaultValue=false)]
        public string Details { get; set; }

        /// <summary>
        /// Gets or Sets Parameters
        /// </summary>
        [DataMember(Name="Parameters", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue> Parameters { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCryptoWithdrawWithdrawModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCryptoWithdrawWithdrawModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCryptoWithdrawWithdrawModel" /> class.
        /// </summary>
        /// <param name="WithdrawType">WithdrawType.</param>
        /// <param name="Fee">Fee.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="AddressName">AddressName.</param>
        /// <param name="Details">Details.</param>
        /// <param name="Parameters">Parameters.</param>
        public TalvoTorWebModelsCryptoWithdrawWithdrawModel(int WithdrawType = default(int), decimal Fee = default(decimal), decimal Amount = default(decimal), string AddressName = null, string Details = null, List<TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue> Parameters = null)
        {
            // Zero arguments leave the property at its default of 0. Zero values are then omitted
            // when serialized, so the receiver sees the field as absent, not as 0.
            if (WithdrawType != 0) {
            this.WithdrawType = WithdrawType;
            }
            if (Fee != 0) {
            this.Fee = Fee;
            }
            // A zero Fee or Amount cannot be sent explicitly through this model. It always
            // serializes as a missing member.
            if (Amount != 0) {
            this.Amount = Amount;
            }
            this.AddressName = AddressName;
            this.Details = Details;
            // The list is stored by reference, not copied. Later changes to the caller's list show
            // up in this model.
            this.Parameters = Parameters;
        }
    }
}
