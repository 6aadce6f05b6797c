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
    /// TalvoTorWebModelsCryptoWithdrawWithdrawParameterOptionAmounts
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCryptoWithdrawWithdrawParameterOptionAmounts
    { 
        /// <summary>
        /// Gets or Sets MinFee
        /// </summary>
        [DataMember(Name="MinFee", EmitDefaultValue=false)]
        public decimal MinFee { get; set; }

        /// <summary>
        /// Gets or Sets MaxFee
        /// </summary>
        [DataMember(Name="MaxFee", EmitDefaultValue=false)]
        public decimal MaxFee { get; set; }

        /// <summary>
        /// Gets or Sets MinAmount
        /// </summary>
        [DataMember(Name="MinAmount", EmitDefaultValue=false)]
        public decimal MinAmount { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCryptoWithdrawWithdrawParameterOptionAmounts" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCryptoWithdrawWithdrawParameterOptionAmounts() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCryptoWithdrawWithdrawParameterOptionAmounts" /> class.
        /// </summary>
        /// <param name="MinFee">MinFee.</param>
        /// <param name="MaxFee">MaxFee.</param>
        /// <param name="MinAmount">MinAmount.</param>
        public TalvoTorWebModelsCryptoWithdrawWithdrawParameterOptionAmounts(decimal MinFee = default(decimal), decimal MaxFee = default(decimal), decimal MinAmount = default(decimal))
        {
            // A zero MinFee, MaxFee or MinAmount is never stored differently from an absent one.
            // Both serialize as a missing member.
            if (MinFee != 0) {
            this.MinFee = MinFee;
            }
            if (MaxFee != 0) {
            this.MaxFee = MaxFee;
            }
            // The three amounts are not checked against each other. MinFee may exceed MaxFee.
            if (MinAmount != 0) {
            this.MinAmount = MinAmount;
            }
        }
    }
}
