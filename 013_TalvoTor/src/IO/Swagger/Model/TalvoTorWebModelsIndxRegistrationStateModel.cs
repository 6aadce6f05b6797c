using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Registration state. A false IsRegistered or CanRegister is omitted from the output.
    /// Agreements is kept by reference and may be null.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsIndxRegistrationStateModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxRegistrationStateModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsIndxRegistrationStateModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxRegistrationStateModel" /> class.
        /// </summary>
        public TalvoTorWebModelsIndxRegistrationStateModel(bool IsRegistered = default(bool), bool CanRegister = default(bool), List<string> Agreements = default(List<string>))
        {
            // A false argument is skipped; the property already defaults to false.
            if(IsRegistered != default(bool))
                this.IsRegistered = IsRegistered;
            if(CanRegister != default(bool))
                this.CanRegister = CanRegister;
            // The list is neither copied nor replaced with an empty one when null.
            this.Agreements = Agreements;
        }

        /// <summary>
        /// Gets or Sets IsRegistered
        /// </summary>
        [DataMember(Name = "IsRegistered", EmitDefaultValue = false)]
        public bool IsRegistered { get; set; }

        /// <summary>
        /// Gets or Sets CanRegister
        /// </summary>
        [DataMember(Name = "CanRegister", EmitDefaultValue = false)]
        public bool CanRegister { get; set; }

        /// <summary>
        /// Gets or Sets Agreements
        /// </summary>
        [DataMember(Name = "Agreements", EmitDefaultValue = false)]
        public List<string> Agreements { get; set; }
    }
}
