using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// CardDebitInitiateModel
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCardDebitCardDebitInitiateModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCardDebitCardDebitInitiateModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCardDebitCardDebitInitiateModel() 
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCardDebitCardDebitInitiateModel" /> class.
        /// </summary>
        /// <param name="Amount">Amount.</param>
        /// <param name="Purse">Purse.</param>
        /// <param name="PseudoPurseSystemId">PseudoPurseSystemId.</param>
        /// <param name="SecurityCode">SecurityCode.</param>
        public TalvoTorWebModelsCardDebitCardDebitInitiateModel(decimal Amount = default(decimal), string Purse = null, int PseudoPurseSystemId = default(int), string SecurityCode = null)
        {
            // Amount uses decimal to avoid binary rounding. For example 0.1m + 0.2m equals exactly
            // 0.3m. Zero is never stored or sent.
            if (Amount != default(decimal))
                this.Amount = Amount;
            if (Purse != null)
                this.Purse = Purse;
            // A PseudoPurseSystemId of 0 counts as unset and is dropped from the output.
            if (PseudoPurseSystemId != default(int))
                this.PseudoPurseSystemId = PseudoPurseSystemId;
            
            // SecurityCode is assigned directly, null included. A null code is left out of the
            // serialized payload.
            this.SecurityCode = SecurityCode;
        }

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
        /// Gets or Sets PseudoPurseSystemId
        /// </summary>
        [DataMember(Name = "PseudoPurseSystemId", EmitDefaultValue = false)]
        public int PseudoPurseSystemId { get; set; }

        /// <summary>
        /// Gets or Sets SecurityCode
        /// </summary>
        [DataMember(Name = "SecurityCode", EmitDefaultValue = false)]
        public string SecurityCode { get; set; }
    }
}
