using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Exchange quote between two purses. Amounts are decimal while the two rates are double, so a
    /// computed rate picks up binary rounding that the decimal amounts do not.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsExchangeDetailsModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsExchangeDetailsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsExchangeDetailsModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsExchangeDetailsModel" /> class.
        /// </summary>
        public TalvoTorWebModelsExchangeDetailsModel(string ToPurse = default(string), string FromPurse = default(string), decimal Amount = default(decimal), decimal AmountToReceive = default(decimal), double DirectRates = default(double), double InverseRates = default(double), decimal Comission = default(decimal))
        {
            // Zero arguments are skipped, but the properties already start at zero, so the result
            // is identical. A real zero rate or commission is still omitted on output because
            // EmitDefaultValue is false.
            if(Amount != 0)
                this.Amount = Amount;
            if(AmountToReceive != 0)
                this.AmountToReceive = AmountToReceive;
            if(DirectRates != 0)
                this.DirectRates = DirectRates;
            if(InverseRates != 0)
                this.InverseRates = InverseRates;
            if(Comission != 0)
                this.Comission = Comission;
            // Purses are copied even when null, and a null purse is then left out of the JSON.
            this.ToPurse = ToPurse;
            this.FromPurse = FromPurse;
        }

        /// <summary>
        /// Gets or Sets ToPurse
        /// </summary>
        [DataMember(Name = "ToPurse", EmitDefaultValue = false)]
        public string ToPurse { get; set; }

        /// <summary>
        /// Gets or Sets FromPurse
        /// </summary>
        [DataMember(Name = "FromPurse", EmitDefaultValue = false)]
        public string FromPurse { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets AmountToReceive
        /// </summary>
        [DataMember(Name = "AmountToReceive", EmitDefaultValue = false)]
        public decimal AmountToReceive { get; set; }

        /// <summary>
        /// Gets or Sets DirectRates
        /// </summary>
        [DataMember(Name = "DirectRates", EmitDefaultValue = false)]
        public double DirectRates { get; set; }

        /// <summary>
        /// Gets or Sets InverseRates
        /// </summary>
        [DataMember(Name = "InverseRates", EmitDefaultValue = false)]
        public double InverseRates { get; set; }

        /// <summary>
        /// Gets or Sets Comission
        /// </summary>
        [DataMember(Name = "Comission", EmitDefaultValue = false)]
        public decimal Comission { get; set; }
    }
}
