using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// WithdrawToCardModel
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCardCreditWithdrawToCardModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCardCreditWithdrawToCardModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCardCreditWithdrawToCardModel() 
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCardCreditWithdrawToCardModel" /> class.
        /// </summary>
        /// <param name="Number">Number.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="Purse">Purse.</param>
        /// <param name="SystemId">SystemId.</param>
        public TalvoTorWebModelsCardCreditWithdrawToCardModel(string Number = null, decimal Amount = default(decimal), string Purse = null, int SystemId = default(int))
        {
            // Number is kept as a string, so leading zeros and the length of the card number
            // survive untouched.
            if (Number != null)
                this.Number = Number;
            // Amount is a decimal, so a value such as 10.05 stays exact. A value of 0m is treated
            // as absent and is never emitted.
            if (Amount != default(decimal))
                this.Amount = Amount;
            if (Purse != null)
                this.Purse = Purse;
            // A SystemId of 0 is skipped here, the same as an omitted argument, and is not
            // serialized.
            if (SystemId != default(int))
                this.SystemId = SystemId;
        }

        /// <summary>
        /// Gets or Sets Number
        /// </summary>
        [DataMember(Name = "Number", EmitDefaultValue = false)]
        public string Number { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets Purse
        /// </summary>
        [DataMember(Name = "Purse", EmitDefaultValue = false)]
        public string Purse { get; set; }

        /// <summary>
        /// Gets or Sets SystemId
        /// </summary>
        [DataMember(Name = "SystemId", EmitDefaultValue = false)]
        public int SystemId { get; set; }
    }
}
