using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace IO.Swagger.Model
{
    /// <summary>
    /// Response to registration confirmation, holding the flag, the accounts found and the
    /// agreement texts.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsRegistrationRegistrationConfirmResult {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRegistrationRegistrationConfirmResult" /> class.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsRegistrationRegistrationConfirmResult() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRegistrationRegistrationConfirmResult" /> class.
        /// </summary>
        /// <param name="CanRegister">CanRegister.</param>
        /// <param name="Users">Users.</param>
        /// <param name="Agreements">Agreements.</param>
        public TalvoTorWebModelsRegistrationRegistrationConfirmResult(bool CanRegister = default(bool), List<TalvoTorWebModelsRegistrationRegistrationUser> Users = default(List<TalvoTorWebModelsRegistrationRegistrationUser>), List<string> Agreements = default(List<string>)) {
            // A CanRegister of false is never written out, so a reader that sees the field missing
            // gets false.
            if(CanRegister != default(bool))
            {
                this.CanRegister = CanRegister;
            }
            // The lists are stored by reference, so a caller who changes the list afterwards
            // changes this model too.
            this.Users = Users;
            this.Agreements = Agreements;
        }
        
        /// <summary>
        /// Gets or Sets CanRegister
        /// </summary>
        [DataMember(Name="CanRegister", EmitDefaultValue=false)]
        public bool CanRegister { get; set; }
        /// <summary>
        /// Gets or Sets Users
        /// </summary>
        [DataMember(Name="Users", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsRegistrationRegistrationUser> Users { get; set; }
        /// <summary>
        /// Gets or Sets Agreements
        /// </summary>
        [DataMember(Name="Agreements", EmitDefaultValue=false)]
        public List<string> Agreements { get; set; }
    }
}
