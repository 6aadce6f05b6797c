using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace IO.Swagger.Model
{
    /// <summary>
    /// Response holding the Wmid of the account that registration created.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsRegistrationRegistrationResult {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRegistrationRegistrationResult" /> class.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsRegistrationRegistrationResult() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRegistrationRegistrationResult" /> class.
        /// </summary>
        /// <param name="Wmid">Wmid.</param>
        public TalvoTorWebModelsRegistrationRegistrationResult(string Wmid = default(string)) {
            // A null Wmid is left out of the serialized output.
            this.Wmid = Wmid;
        }
        
        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }
    }
}
