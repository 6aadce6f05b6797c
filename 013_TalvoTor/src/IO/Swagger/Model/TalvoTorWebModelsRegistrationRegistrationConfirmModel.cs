using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace IO.Swagger.Model
{
    /// <summary>
    /// Request that confirms registration. It carries the vendor check and the answer, and both are
    /// dropped from output when null.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsRegistrationRegistrationConfirmModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRegistrationRegistrationConfirmModel" /> class.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsRegistrationRegistrationConfirmModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRegistrationRegistrationConfirmModel" /> class.
        /// </summary>
        /// <param name="VendorCheck">VendorCheck.</param>
        /// <param name="Answer">Answer.</param>
        public TalvoTorWebModelsRegistrationRegistrationConfirmModel(TalvoTorWebModelsVendorCheckModel VendorCheck = default(TalvoTorWebModelsVendorCheckModel), string Answer = default(string)) {
            // The null test on Answer has no effect on the result, because the property is null
            // already when nothing is assigned.
            if(Answer != null)
            {
                this.Answer = Answer;
            }
            this.VendorCheck = VendorCheck;
        }
        
        /// <summary>
        /// Gets or Sets VendorCheck
        /// </summary>
        [DataMember(Name="VendorCheck", EmitDefaultValue=false)]
        public TalvoTorWebModelsVendorCheckModel VendorCheck { get; set; }
        /// <summary>
        /// Gets or Sets Answer
        /// </summary>
        [DataMember(Name="Answer", EmitDefaultValue=false)]
        public string Answer { get; set; }
    }
}
