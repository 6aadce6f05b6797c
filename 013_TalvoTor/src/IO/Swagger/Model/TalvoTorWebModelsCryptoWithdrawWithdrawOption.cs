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
    /// TalvoTorWebModelsCryptoWithdrawWithdrawOption
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCryptoWithdrawWithdrawOption
    { 
        /// <summary>
        /// Gets or Sets WithdrawType
        /// </summary>
        [DataMember(Name="WithdrawType", EmitDefaultValue=false)]
        public int WithdrawType { get; set; }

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
        /// Gets or Sets RecommendedFee
        /// </summary>
        [DataMember(Name="RecommendedFee", EmitDefaultValue=false)]
        public decimal RecommendedFee { get; set; }

        /// <summary>
        /// Gets or Sets MinDelayMinutes
        /// </summary>
        [DataMember(Name="MinDelayMinutes", EmitDefaultValue=false)]
        public int MinDelayMinutes { get; set; }

        /// <summary>
        /// Gets or Sets MaxDelayMinutes
        /// </summary>
        [DataMember(Name="MaxDelayMinutes", EmitDefaultValue=false)]
        public int MaxDelayMinutes { get; set; }

        /// <summary>
        /// Gets or Sets MinAmount
        /// </summary>
        [DataMember(Name="MinAmount", EmitDefaultValue=false)]
        public decimal MinAmount { get; set; }

        /// <summary>
        /// Gets or Sets MaxAmount
        /// </summary>
        [DataMember(Name="MaxAmount", EmitDefaultValue=false)]
        public decimal MaxAmount { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCryptoWithdrawWithdrawOption" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCryptoWithdrawWithdrawOption() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCryptoWithdrawWithdrawOption" /> class.
        /// </summary>
        /// <param name="WithdrawType">WithdrawType.</param>
        /// <param name="MinFee">MinFee.</param>
        /// <param name="MaxFee">MaxFee.</param>
        /// <param name="RecommendedFee">RecommendedFee.</param>
        /// <param name="MinDelayMinutes">MinDelayMinutes.</param>
        /// <param name="MaxDelayMinutes">MaxDelayMinutes.</param>
        /// <param name="MinAmount">MinAmount.</param>
        /// <param name="MaxAmount">MaxAmount.</param>
        public TalvoTorWebModelsCryptoWithdrawWithdrawOption(int WithdrawType = default(int), decimal MinFee = default(decimal), decimal MaxFee = default(decimal), decimal RecommendedFee = default(decimal), int MinDelayMinutes = default(int), int MaxDelayMinutes = default(int), decimal MinAmount = default(decimal), decimal MaxAmount = default(decimal))
        {
            // Every field here is a value type, so each guard keeps the default 0 for a zero
            // argument. Any zero bound or fee is omitted on serialization.
            if (WithdrawType != 0) {
            this.WithdrawType = WithdrawType;
            }
            if (MinFee != 0) {
            this.MinFee = MinFee;
            }
            if (MaxFee != 0) {
            this.MaxFee = MaxFee;
            }
            if (RecommendedFee != 0) {
            // Nothing checks that MinFee ≤ RecommendedFee ≤ MaxFee, or MinAmount ≤ MaxAmount. For
            // example, passing MinFee 5 and MaxFee 1 is accepted as is.
            this.RecommendedFee = RecommendedFee;
            }
            if (MinDelayMinutes != 0) {
            this.MinDelayMinutes = MinDelayMinutes;
            }
            if (MaxDelayMinutes != 0) {
            // The delay bounds are plain ints with no range check. Negative or reversed values
            // pass through.
            this.MaxDelayMinutes = MaxDelayMinutes;
            }
            if (MinAmount != 0) {
            this.MinAmount = MinAmount;
            }
            if (MaxAmount != 0) {
            this.MaxAmount = MaxAmount;
            }
        }
    }
}
