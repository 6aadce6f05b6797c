using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsWmDonatePaymentMethodDataModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDonatePaymentMethodDataModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonatePaymentMethodDataModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDonatePaymentMethodDataModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonatePaymentMethodDataModel" /> class.
        /// </summary>
        /// <param name="Method">Method.</param>
        /// <param name="Enabled">Enabled (default to false).</param>
        /// <param name="PurseNumbers">PurseNumbers.</param>
        public TalvoTorWebModelsWmDonatePaymentMethodDataModel(string Method = null, bool Enabled = false, System.Collections.Generic.List<string> PurseNumbers = null) {
            // Only true is assigned, and false is never serialized, so a missing Enabled reads as
            // false.
            if (Enabled != false)
                this.Enabled = Enabled;
            // Method and PurseNumbers are stored as given, with the list kept by reference. Null
            // values are omitted from the output.
            this.Method = Method;
            this.PurseNumbers = PurseNumbers;
        }
        
        /// <summary>
        /// Gets or Sets Method
        /// </summary>
        [DataMember(Name="Method", EmitDefaultValue=false)]
        public string Method { get; set; }

        /// <summary>
        /// Gets or Sets Enabled
        /// </summary>
        [DataMember(Name="Enabled", EmitDefaultValue=false)]
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or Sets PurseNumbers
        /// </summary>
        [DataMember(Name="PurseNumbers", EmitDefaultValue=false)]
        public System.Collections.Generic.List<string> PurseNumbers { get; set; }
    }
}
