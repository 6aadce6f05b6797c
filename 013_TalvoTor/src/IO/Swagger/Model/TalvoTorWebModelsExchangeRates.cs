using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Rate limits for one exchange direction. Zero values are omitted when serialized, so a
    /// missing MaxAmount or MaxComiss reads back as 0.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsExchangeRates {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsExchangeRates" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsExchangeRates() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsExchangeRates" /> class.
        /// </summary>
        public TalvoTorWebModelsExchangeRates(double DirectRates = default(double), double InverseRates = default(double), decimal MaxAmount = default(decimal), decimal MaxComiss = default(decimal))
        {
            // Each check only skips writing a value the property already holds, so the constructor
            // never leaves a field differing from its argument.
            if(DirectRates != 0)
                this.DirectRates = DirectRates;
            if(InverseRates != 0)
                this.InverseRates = InverseRates;
            if(MaxAmount != 0)
                this.MaxAmount = MaxAmount;
            if(MaxComiss != 0)
                this.MaxComiss = MaxComiss;
        }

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
        /// Gets or Sets MaxAmount
        /// </summary>
        [DataMember(Name = "MaxAmount", EmitDefaultValue = false)]
        public decimal MaxAmount { get; set; }

        /// <summary>
        /// Gets or Sets MaxComiss
        /// </summary>
        [DataMember(Name = "MaxComiss", EmitDefaultValue = false)]
        public decimal MaxComiss { get; set; }
    }
}
