using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// CardAttachInitiateModel
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCardAttachCardAttachInitiateModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCardAttachCardAttachInitiateModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCardAttachCardAttachInitiateModel() 
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCardAttachCardAttachInitiateModel" /> class.
        /// </summary>
        /// <param name="Number">Number.</param>
        /// <param name="Cvv">Cvv.</param>
        /// <param name="Holder">Holder.</param>
        /// <param name="ExpiryMonth">ExpiryMonth.</param>
        /// <param name="ExpiryYear">ExpiryYear.</param>
        /// <param name="Purse">Purse.</param>
        /// <param name="PseudoPurseSystemId">PseudoPurseSystemId.</param>
        public TalvoTorWebModelsCardAttachCardAttachInitiateModel(string Number = null, string Cvv = null, string Holder = null, string ExpiryMonth = null, string ExpiryYear = null, string Purse = null, int PseudoPurseSystemId = default(int))
        {
            // Null strings are skipped, so the property keeps its own default, which is also null.
            // An empty string is not null, so it is copied and then serialized.
            if (Number != null)
                this.Number = Number;
            if (Cvv != null)
                this.Cvv = Cvv;
            if (Holder != null)
                this.Holder = Holder;
            if (ExpiryMonth != null)
                this.ExpiryMonth = ExpiryMonth;
            // ExpiryMonth and ExpiryYear are strings, not ints. This keeps any leading zero a
            // caller passes, such as "07", which an int would turn into 7.
            if (ExpiryYear != null)
                this.ExpiryYear = ExpiryYear;
            if (Purse != null)
                this.Purse = Purse;
            // Zero is treated as "not given". A PseudoPurseSystemId of 0 is never stored here and
            // is left out of the serialized output.
            if (PseudoPurseSystemId != default(int))
                this.PseudoPurseSystemId = PseudoPurseSystemId;
        }

        /// <summary>
        /// Gets or Sets Number
        /// </summary>
        [DataMember(Name = "Number", EmitDefaultValue = false)]
        public string Number { get; set; }

        /// <summary>
        /// Gets or Sets Cvv
        /// </summary>
        [DataMember(Name = "Cvv", EmitDefaultValue = false)]
        public string Cvv { get; set; }

        /// <summary>
        /// Gets or Sets Holder
        /// </summary>
        [DataMember(Name = "Holder", EmitDefaultValue = false)]
        public string Holder { get; set; }

        /// <summary>
        /// Gets or Sets ExpiryMonth
        /// </summary>
        [DataMember(Name = "ExpiryMonth", EmitDefaultValue = false)]
        public string ExpiryMonth { get; set; }

        /// <summary>
        /// Gets or Sets ExpiryYear
        /// </summary>
        [DataMember(Name = "ExpiryYear", EmitDefaultValue = false)]
        public string ExpiryYear { get; set; }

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
    }
}
