using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// CardCreditModel
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCardCreditCardCreditModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCardCreditCardCreditModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCardCreditCardCreditModel() 
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCardCreditCardCreditModel" /> class.
        /// </summary>
        /// <param name="Amount">Amount.</param>
        /// <param name="Type">Type.</param>
        public TalvoTorWebModelsCardCreditCardCreditModel(int Amount = default(int), int Type = default(int))
        {
            // An Amount or Type of 0 is left unset and is not emitted. A zero amount therefore
            // cannot be sent through this model.
            if (Amount != default(int))
                this.Amount = Amount;
            // Type is a plain int with no enum. Any value other than 0 passes through unchecked.
            if (Type != default(int))
                this.Type = Type;
        }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public int Amount { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name = "Type", EmitDefaultValue = false)]
        public int Type { get; set; }
    }
}
