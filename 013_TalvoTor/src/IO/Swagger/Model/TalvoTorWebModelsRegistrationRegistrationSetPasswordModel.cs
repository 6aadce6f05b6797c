using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace IO.Swagger.Model
{
    /// <summary>
    /// Request that sets the password during registration.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsRegistrationRegistrationSetPasswordModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRegistrationRegistrationSetPasswordModel" /> class.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsRegistrationRegistrationSetPasswordModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRegistrationRegistrationSetPasswordModel" /> class.
        /// </summary>
        /// <param name="Password">Password.</param>
        public TalvoTorWebModelsRegistrationRegistrationSetPasswordModel(string Password = default(string)) {
            // With a null argument Password stays null and is left out of the output, the same as
            // if it were assigned.
            if(Password != null)
            {
                this.Password = Password;
            }
        }
        
        /// <summary>
        /// Gets or Sets Password
        /// </summary>
        [DataMember(Name="Password", EmitDefaultValue=false)]
        public string Password { get; set; }
    }
}
